/*
 * Links a table of one Access database into another, writes the field layout of every table in an
 * Access database as SQL Server style column lines, exports SQL Server tables or views to xlsx
 * workbooks, and keeps a local copy of an Access report database in step with a shared copy before
 * opening it in Access. Each public Lance method builds a fresh working structure,
 * StruAttachTableMdb or StruEtatsAccess, and passes it by reference through private helpers in a
 * fixed order, usually open, act, close. The helpers record open flags and derived paths in that
 * structure, and later steps read them. The table, structure and Excel methods and the two version
 * readers catch their own exceptions and show them in a dialog instead of rethrowing, so a
 * sequence carries on past a failed step. Three entry points end by writing a true or false
 * outcome through ContenuRepertoire01.
 */
using System;
using System.Linq;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using ADODB;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Xls;
using System.Data.OleDb;
using DAO;
using System.ServiceProcess;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace BillingDAO.Others
{
    /// <summary>
    /// Keeps no state between calls beyond the three references set in the constructor; each public
    /// method works on its own freshly built structure, so calls do not affect each other through
    /// fields of this class.
    /// </summary>
    public class AttacherTable01
    {
        /// <summary>
        /// Shared argument holder: read for the development flag in the Excel export, for the
        /// filter passed by reference in the StruMouli export and for the argument set used by the
        /// folder export.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to the helper libraries used throughout: dialogs, file copy and delete, ini
        /// paths, registry-free path helpers and database helpers.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public AttacherTable01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // The query helper receives the same two references that were passed to this
            // constructor.
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Ouvrir les bases Access origine et destination
        /// </summary>
        private void OpenBddAttachTableMdb(ref BillingDAO.ConstantsTypes.StruAttachTableMdb strAttachTableMdbArg,
                bool bOpenBaseDestArg)
        {
            // Holds the path currently being opened, so that if OpenDatabase throws, the error
            // dialog names that file; it is cleared once every requested open succeeds.
            string szMess01 = "";
            try
            {
                // The DAO workspace must exist before either OpenDatabase call below.
                strAttachTableMdbArg.OpenDAOWorkSpace();

                // 1. Base origine
                string szPwdCombineeOrig;
                // The connect argument is built as "MS Access;PWD=" followed by the password, or
                // is left empty when there is no password. Example: password p gives "MS
                // Access;PWD=p".
                if (this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszPassWordMdbOrigFrm).Length > 0)
                {
                    szPwdCombineeOrig = "MS Access;PWD=" + this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszPassWordMdbOrigFrm);
                }
                else
                {
                    szPwdCombineeOrig = "";
                }
                szMess01 = this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszPathFileNameMdbOrigFrm);
                // Opened non-exclusive (first false) and read-write (second false). The flag set
                // on the next line tells CloseBddAttachTableMdb that this base has to be closed.
                strAttachTableMdbArg.BddOrig = strAttachTableMdbArg.DAOWorkSpace.OpenDatabase(strAttachTableMdbArg.strArg.strArgTrait.vszPathFileNameMdbOrigFrm, false, false, szPwdCombineeOrig);
                strAttachTableMdbArg.bBddOpenOrig = true;

                // The structure export only reads the origin, so it passes false here and the
                // destination is never opened for it.
                if (bOpenBaseDestArg)
                {
                    // 2. Base destination
                    string szPwdCombineeDest;
                    if (this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszPassWordMdbDestFrm).Length > 0)
                    {
                        szPwdCombineeDest = "MS Access;PWD=" + this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszPassWordMdbDestFrm);
                    }
                    else
                    {
                        szPwdCombineeDest = "";
                    }
                    // The message now holds the destination path, so a failure while opening it is
                    // reported with that name.
                    szMess01 = this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszPathFileNameMdbDestFrm);
                    strAttachTableMdbArg.BddDest = strAttachTableMdbArg.DAOWorkSpace.OpenDatabase(strAttachTableMdbArg.strArg.strArgTrait.vszPathFileNameMdbDestFrm, false, false, szPwdCombineeDest);
                    strAttachTableMdbArg.bBddOpenDest = true;
                }
                szMess01 = "";
            }

            catch (System.Exception excep)
            {
                // Errors are shown, not rethrown. The caller carries on with whichever bases did
                // open, and the open flags record which ones those are.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "OpenBddAttachTableMdb", szMess01);
            }
        }

        /// <summary>
        /// Fermer ouverture de BDD
        /// </summary>
        private void CloseBddAttachTableMdb(ref BillingDAO.ConstantsTypes.StruAttachTableMdb strAttachTableMdbArg, bool bCloseBaseDestArg)
        {
            try
            {
                // 1. Base origine
                if (strAttachTableMdbArg.bBddOpenOrig)
                {
                    strAttachTableMdbArg.BddOrig.Close();
                    strAttachTableMdbArg.bBddOpenOrig = false;
                }

                // 2.Base destination
                if (bCloseBaseDestArg && strAttachTableMdbArg.bBddOpenDest)
                {
                    strAttachTableMdbArg.BddDest.Close();
                    strAttachTableMdbArg.bBddOpenDest = false;
                }
                // Workspace-level cleanup runs whether or not any base was open.
                strAttachTableMdbArg.CloseZoneTravStruTravBddDAO();
            }

            catch (System.Exception excep)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "CloseBddAttachTableMdb");
            }
        }

        /// <summary>
        /// Rechercher si la table est dans la base destination
        /// </summary>
        private bool bRechTableInBddDestAttach(ref BillingDAO.ConstantsTypes.StruAttachTableMdb strAttachTableMdbArg)
        {
            int iNo01;
            bool bRenv;
            DAO.TableDef tabDefDAO;
            try
            {
                bRenv = false;
                // Scans every TableDef of the destination and compares names case-insensitively.
                // The loop does not stop at a match, so the result is true if any name matches.
                // Example: a requested "clients" matches a TableDef named "CLIENTS".
                for (iNo01 = 0; iNo01 <= strAttachTableMdbArg.BddDest.TableDefs.Count - 1; iNo01++)
                {
                    tabDefDAO = strAttachTableMdbArg.BddDest.TableDefs[iNo01];
                    if (Strings.UCase(this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszTableNameAttachFrm))
                            == Strings.UCase(tabDefDAO.Name))
                    {
                        bRenv = true;
                    }
                }
            }

            catch (System.Exception excep)
            {
                // A DAO failure during the scan is reported and treated as table not found.
                bRenv = false;
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bRechTableInBddDestAttach");
            }
            return bRenv;
        }


        /// <summary>
        /// <U><b>Supprimer une table attachée</b></U>
        /// </summary>
        /// <param name="strAttachTableMdbArg">Arguments</param>
        /// <returns>True si Ok Sinon False</returns>
        private bool bSupprimerTableAttacheeOnBaseAccess(ref BillingDAO.ConstantsTypes.StruAttachTableMdb strAttachTableMdbArg)
        {
            bool bRenv;
            try
            {
                // TableDefs.Delete raises an error for a missing name, so deletion is attempted
                // only after the scan finds the table. The result is true both when the table was
                // deleted and when it was absent. Only an exception gives false, and the caller
                // then skips the attach.
                bRenv = true;
                // le 09/07/2004 : On supprimer la table
                // si elle éxiste
                // Sinon cela fait une erreur
                if (bRechTableInBddDestAttach(ref strAttachTableMdbArg))
                    strAttachTableMdbArg.BddDest.TableDefs.Delete(strAttachTableMdbArg.strArg.strArgTrait.vszTableNameAttachFrm);
            }
            catch (System.Exception excep)
            {
                bRenv = false;
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bSupprimerTableAttacheeOnBaseAccess");
            }
            return bRenv;
        }


        /// <summary>
        /// Creates a linked table in the destination base. The link points at the table of the same
        /// name in the origin file and stores that file's password with the link.
        /// </summary>
        private void AttacherTableOnBaseAccess(ref BillingDAO.ConstantsTypes.StruAttachTableMdb strAttachTableMdbArg)
        {
            try
            {
                TableDef tabDefDAO;

                // 2004/11/04 : Le mot de passe est maintenant sauvegardé
                string szConnect = ";DATABASE=" + this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszPathFileNameMdbOrigFrm);
                // The link connect string has an empty type prefix followed by the origin file
                // path; the password part is appended only when a password is set. Example: file
                // C:\d\a.mdb with password p gives ";DATABASE=C:\d\a.mdb;PWD=p".
                if (this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszPassWordMdbOrigFrm).Length > 0)
                {
                    szConnect = szConnect + ";PWD=";
                    szConnect += this.ClassesDAO.CopyLibrary.szNullVide(strAttachTableMdbArg.strArg.strArgTrait.vszPassWordMdbOrigFrm);
                }
                // dbAttachSavePWD stores the password with the link. The local name and the source
                // table name are the same value. CreateTableDef alone does not add the table to
                // the base, so Append must follow.
                tabDefDAO = strAttachTableMdbArg.BddDest.CreateTableDef(strAttachTableMdbArg.strArg.strArgTrait.vszTableNameAttachFrm, DAO.TableDefAttributeEnum.dbAttachSavePWD, strAttachTableMdbArg.strArg.strArgTrait.vszTableNameAttachFrm, szConnect);
                strAttachTableMdbArg.BddDest.TableDefs.Append(tabDefDAO);
                tabDefDAO = null;
            }

            catch (System.Exception excep)
            {
                // Any table of that name was removed just before this call, so a failure here
                // leaves the destination without that table.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "AttacherTableOnBaseAccess");
            }
        }

        /// <summary>
        /// Entry point for linking one table. Each step below catches and reports its own errors,
        /// so the sequence runs through to the end.
        /// </summary>
        public void LancerAttacherTableBaseAccess(ref BillingDAO.ConstantsTypes.StruMouli strMouliArg)
        {
            // A fresh working structure per call holds the DAO workspace, both bases and their
            // open flags.
            BillingDAO.ConstantsTypes.StruAttachTableMdb strAttachTableMdb = new BillingDAO.ConstantsTypes.StruAttachTableMdb(this.ArgumentsDAO, this.ClassesDAO);
            try
            {
                strAttachTableMdb.Initialize();
                // Works on a clone of the caller's arguments rather than on strMouliArg.strArg
                // itself.
                strAttachTableMdb.strArg = strMouliArg.strArg.Clone();
                // Both bases are opened, although the link itself uses only the origin's path; the
                // destination receives the new TableDef.
                OpenBddAttachTableMdb(ref strAttachTableMdb, true);
                // Appending a TableDef whose name already exists fails in DAO, so an old table or
                // link of the same name is dropped first, and the attach runs only if that step
                // did not throw.
                bool bSupprimerTable = bSupprimerTableAttacheeOnBaseAccess(ref strAttachTableMdb);
                if (bSupprimerTable)
                {
                    AttacherTableOnBaseAccess(ref strAttachTableMdb);
                }
                // Both bases are closed before the result is written, which releases the .mdb
                // files.
                CloseBddAttachTableMdb(ref strAttachTableMdb, true);
                // The value passed is the literal true; failures inside the steps show up only as
                // dialogs.
                this.ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strAttachTableMdb.strArg, true);
            }

            catch (System.Exception excep)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerAttacherTableBaseAccess");
            }
        }

        /// <summary>
        /// <U><b>Exporter la structure d'une table</b></U>
        /// </summary>
        private void ExporterStructureOneTableAccess(ref BillingDAO.ConstantsTypes.StruAttachTableMdb strAttachTableMdbArg)
        {
            try
            {
                int iFile01;
                string szVide = "";
                string szType = "";
                string szPathFileName;
                string szDesignationField;
                int iNoField;
                int iMaxNoField;
                bool bIdentity;
                // Walks every table of the origin base. Names whose first four characters are MSys
                // are skipped, using a case-sensitive comparison.
                foreach (DAO.TableDef tDef in strAttachTableMdbArg.BddOrig.TableDefs)
                {
                    if ((Strings.Left(tDef.Name, 4) != "MSys"))
                    {
                        // Each table gets its own text file, named after the table, in a fixed
                        // folder on drive C. Any earlier file of that name is deleted first, so
                        // the output replaces it.
                        szPathFileName = @"c:\coala\IndicSociaux\" + tDef.Name + ".Txt";
                        this.ClassesDAO.CopyLibraries.DetruireFichier(szPathFileName);
                        // FreeFile returns an unused VB file number. That number must be closed
                        // with FileClose after the last field line is written.
                        iFile01 = FileSystem.FreeFile();
                        FileSystem.FileOpen(iFile01, szPathFileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                        // The field count and a 1-based counter tell which field is last, so that
                        // only the last line leaves out the trailing comma.
                        iMaxNoField = tDef.Fields.Count;
                        iNoField = 1;
                        foreach (DAO.Field field in tDef.Fields)
                        {
                            // Each line starts with a literal <FieldRadical> marker, a tab and the
                            // field name; the type text follows after another tab.
                            szDesignationField = "<FieldRadical>\t" + field.Name;
                            bIdentity = false;
                            // The type text starts with one space and is built from the DAO field
                            // type. Each comparison goes through LibraryBdd.iRenvTypeFieldDAO, so
                            // the mapping relies on that conversion of the DAO enum value.
                            szType = Strings.Space(1);
                            if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbLong))
                            {
                                szType += "Int";
                                // c'est un champ long

                                // Pas de combo potentiel (AutoNumber)
                                if ((field.Attributes & Convert.ToInt32(DAO.FieldAttributeEnum.dbAutoIncrField)) == Convert.ToInt32(DAO.FieldAttributeEnum.dbAutoIncrField))
                                {
                                    szType += " IDENTITY (1, 1) NOT NULL";
                                    bIdentity = true;
                                }
                            }
                            else if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbInteger))
                            {
                                // DAO Integer, a 16-bit type, also maps to Int.
                                szType += "Int";
                            }
                            else if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbSingle))
                            {
                                // Single, Float and Double all map to Real.
                                szType += "Real";
                            }
                            else if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbFloat))
                            {
                                szType += "Real";
                            }
                            else if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbDouble))
                            {
                                szType += "Real";
                            }
                            else if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbCurrency))
                            {
                                // Currency maps to a fixed precision of 12 digits with 2 decimals.
                                szType += "Numeric (12, 2)";
                            }
                            else if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbBoolean))
                            {
                                // Boolean maps to SmallInt.
                                szType = szType + "SmallInt";
                            }
                            else if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbDate))
                            {
                                szType += "DateTime";
                            }
                            else if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbText))
                            {
                                // Text keeps its declared DAO size. Example: a last field of size
                                // 50 gives " nVarChar (50) Default NULL " with no comma.
                                szType += "nVarChar (";
                                szType += Convert.ToString(field.Size);
                                szType += ")";
                            }
                            else if (field.Type == ClassesDAO.LibraryBdd.iRenvTypeFieldDAO(DAO.DataTypeEnum.dbMemo))
                            {
                                // Memo maps to nText, which has no declared length.
                                szType += "nText";
                            }
                            else
                            {
                                // Any other DAO type gets no type name. An extra tab goes after
                                // the field name, and the type text is made only of spaces,
                                // Default NULL and the comma.
                                szDesignationField += "\t";
                            }

                            // Every non-identity column is written with a NULL default; the
                            // field's Required setting is not read.
                            if (!bIdentity)
                            {
                                szType += " Default NULL";
                            }
                            if (iMaxNoField != iNoField)
                            {
                                szType += ",";
                            }
                            szType += Microsoft.VisualBasic.Strings.Space(1);
                            szDesignationField = szDesignationField + "\t" + szType;

                            // The Description property is looked up by name, case-insensitively.
                            // The first non-null value is taken and the loop stops there.
                            szVide = "";
                            foreach (DAO.Property tabProp in field.Properties)
                            {
                                if (Microsoft.VisualBasic.Strings.UCase(tabProp.Name) == Microsoft.VisualBasic.Strings.UCase("Description"))
                                {
                                    if (ClassesDAO.CopyLibrary.bTesteIsNull(tabProp.Value) == false)
                                    {
                                        szVide = Convert.ToString(tabProp.Value.ToString());
                                        break;
                                    }
                                }
                            }
                            // A description is appended after a tab as a trailing SQL comment,
                            // marked by a quote and two dashes. Without one, only a tab is added.
                            if (ClassesDAO.CopyLibrary.szNullVide(szVide) != "")
                            {
                                szDesignationField = szDesignationField + "\t'-- " + szVide;
                            }
                            else
                            {
                                szDesignationField += "\t";
                            }
                            // Print writes no line break of its own, so CRLF is added to end each
                            // field line.
                            FileSystem.Print(iFile01, new object[] { szDesignationField + "\r\n" });
                            iNoField++;
                        }
                        FileSystem.FileClose(new int[] { iFile01 });
                    }
                }
            }

            catch (System.Exception excep)
            {
                // An error ends the walk, so tables after the failing one get no file.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "ExporterStructureOneTableAccess");
            }
        }

        /// <summary>
        /// Entry point for the structure export. Only the origin base is opened and closed, and the
        /// result file is written with true once the sequence ends.
        /// </summary>
        public void LancerExporterStructureTableBaseAccess(ref BillingDAO.ConstantsTypes.StruMouli strMouliArg)
        {
            BillingDAO.ConstantsTypes.StruAttachTableMdb strAttachTableMdb = new BillingDAO.ConstantsTypes.StruAttachTableMdb(this.ArgumentsDAO, this.ClassesDAO);

            try
            {
                strAttachTableMdb.Initialize();
                strAttachTableMdb.strArg = strMouliArg.strArg.Clone();
                OpenBddAttachTableMdb(ref strAttachTableMdb, false);
                ExporterStructureOneTableAccess(ref strAttachTableMdb);
                CloseBddAttachTableMdb(ref strAttachTableMdb, false);
                this.ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strAttachTableMdb.strArg, true);
            }

            catch (System.Exception excep)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerExporterStructureTableBaseAccess");
            }
        }

        /// <summary>
        /// Parses the value's string form as a double using the current culture; a value that fails
        /// to parse is written as 0. Example: Int32 42 is written as 42.0, and a decimal is written
        /// as the nearest double.
        /// </summary>
        private void WriteCellNUmericValue(Workbook oBook, DataRow dr, DataColumn dc, uint colIndex, uint rowIndex)
        {
            double dbl = 0;
            double.TryParse(dr[dc.ColumnName].ToString(), out dbl);
            oBook.WriteCellValue(rowIndex, colIndex, dbl);
        }

        /// <summary>
        /// Export d'une table ou vue SQL vers un fichier Excel
        /// </summary>
        public void LancerExportVersExcelDAOWithStruFiltrePrcp01(BillingDAO.ConstantsTypes.StruArg strArgArg,
        StruFiltrePrcp01 strFiltrePrcp01Arg, bool withFileSelection = true)
        {
            // Exports one table or view to an xlsx file, as selected by the strFiltreExportXls
            // fields of the filter. The target path is chosen and cleared of any old file, the
            // SELECT is built and run through a SqlDataAdapter, and every column and row is then
            // written cell by cell.
            DataSet ds = new DataSet();
            String szSql = "", szMess01, szPathFileNameXls;

            Workbook oBook;
            var oDataTable = new DataTable();
            var oSqlConnection = new SqlConnection();

            try
            {
                szSql = "";
                szMess01 = "";
                // When the filter's target path is empty, nothing is exported and no dialog
                // appears.
                if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsPathFileNameXls)) > 0)
                {
                    string szFilePath;

                    // With selection on, a save dialog opens with the preset file name filled in.
                    // It starts in the folder of the preset path, or in the user's Personal folder
                    // when that path has no folder part. The folder export passes false and writes
                    // straight to the preset path.
                    if (withFileSelection)
                    {
                        if (String.IsNullOrEmpty(System.IO.Path.GetDirectoryName(strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsPathFileNameXls)))
                            szMess01 = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        else
                            szMess01 = System.IO.Path.GetDirectoryName(strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsPathFileNameXls);
                        szFilePath =
                            this.ClassesDAO.Library.szGetCSharpSaveFileName("Chemin+nom du fichier Excel",
                                szMess01,
                                System.IO.Path.GetFileName(strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsPathFileNameXls),
                                "Fichier Microsoft Office Excel",
                                "Xlsx");
                    }
                    else
                        szFilePath = strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsPathFileNameXls;

                    //** Ouverture du classeur excel sans erreur et exporte les documents
                    if (!String.IsNullOrEmpty(szFilePath))
                    {
                        // Reached only with a non-empty path, so a dialog that returns nothing
                        // skips the whole export. The target folder is created when it is missing.
                        if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(szFilePath)))
                            this.ClassesDAO.CopyLibraries.CreerRepertoire(System.IO.Path.GetDirectoryName(szFilePath));

                        // Any existing workbook is deleted first. The existence test just after
                        // decides whether the export goes on.
                        if (System.IO.File.Exists(szFilePath))
                            this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(this.ClassesDAO.CopyLibrary.szNullVide(szFilePath));

                        szPathFileNameXls = szFilePath;
                        // When the old file is still there after deletion, as when another program
                        // holds it, the export stops with a message instead of an exception.
                        if (this.ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(this.ClassesDAO.CopyLibrary.szNullVide(szPathFileNameXls),
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
                        {
                            szMess01 = "Le fichier '" + this.ClassesDAO.CopyLibrary.szNullVide(szPathFileNameXls);
                            szMess01 += "' n'a pu être supprimé. Il est probablement ouvert par une autre ";
                            szMess01 += "application. Export des données Excel impossible.";
                            this.ClassesDAO.CopyLibrary.DialogMess(true, szMess01, "Sage Gestion Cabinet Experts");
                        }
                        else
                        {
                            //** Construction de l'instruction SQL
                            szSql = "Select ";
                            // The SQL is assembled as text: the field list or *, then the
                            // bracketed table name with any ] doubled, then the WHERE and GROUP BY
                            // parts appended as given after a space, so those parts must carry
                            // their own keywords. Example: no fields, table Dossiers and where
                            // "WHERE Actif=1" give "Select * FROM [Dossiers] WHERE Actif=1".
                            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsListeFieldsSql)) == 0)
                            {
                                szSql += "*";
                            }
                            else
                            {
                                szSql += strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsListeFieldsSql;
                            }

                            szSql += " FROM [" + this.ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsTableNameSql).Replace("]", "]]") + "]";
                            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsClauseWhereSql)) != 0)
                            {
                                szSql += " " + strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsClauseWhereSql;
                            }
                            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsClauseGroupBySql)) != 0)
                            {
                                szSql += " " + strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsClauseGroupBySql;
                            }
                            oBook = new Workbook();
                            uint column = 0, row = 0;

                            // The connection is opened through LibraryBdd with the argument 3. It
                            // is closed right after the fill, before any cell is written, so the
                            // workbook is built from the in-memory table.
                            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref oSqlConnection, 3);
                            using (var oSqlCommand = new SqlCommand())
                            {
                                oSqlCommand.Connection = oSqlConnection;
                                oSqlCommand.CommandType = CommandType.Text;
                                oSqlCommand.CommandText = szSql;

                                using (var oSqlDataAdapter = new SqlDataAdapter())
                                {
                                    oSqlDataAdapter.SelectCommand = oSqlCommand;
                                    // Fill loads the whole result set into oDataTable.
                                    oSqlDataAdapter.Fill(oDataTable);
                                };
                            };
                            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(oSqlConnection);

                            // create columns headers
                            foreach (DataColumn oDataColumn in oDataTable.Columns)
                            {
                                // Row 0 takes the column names. Data rows start at 1 because row
                                // is incremented before each one.
                                oBook.WriteCellValue(0, column, oDataColumn.ColumnName);
                                column = Convert.ToUInt32(column + 1);
                            }

                            foreach (DataRow oDataRow in oDataTable.Rows)
                            {
                                row = Convert.ToUInt32(row + 1);

                                // create row
                                column = 0;
                                foreach (DataColumn oDataColumn in oDataTable.Columns)
                                {
                                    // Database nulls become empty text cells, whatever the column
                                    // type.
                                    if (DBNull.Value.Equals(oDataRow[oDataColumn.ColumnName]))
                                    {
                                        oBook.WriteCellValue(row, column, string.Empty);
                                    }
                                    else
                                    {
                                        // Column types are matched by exact CLR type. Booleans and
                                        // dates get their own writes, every numeric type goes
                                        // through WriteCellNUmericValue, and anything else is
                                        // written as its string form.
                                        if (oDataColumn.DataType == Type.GetType("System.Boolean"))
                                        {
                                            bool bl;
                                            // The bool is converted to text and parsed back;
                                            // Convert gives True or False, which Boolean.TryParse
                                            // accepts.
                                            Boolean.TryParse(Convert.ToString(oDataRow[oDataColumn.ColumnName]), out bl);
                                            oBook.WriteCellValue(row, column, bl);
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.DateTime"))
                                        {
                                            DateTime dt;
                                            DateTime.TryParse(Convert.ToString(oDataRow[oDataColumn.ColumnName]), out dt);
                                            // Dates are written as text in the current culture's
                                            // short date form, so the time of day is dropped. A
                                            // value that fails to parse leaves dt at
                                            // DateTime.MinValue.
                                            oBook.WriteCellValue(row, column, dt.ToShortDateString());
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.Decimal"))
                                        {
                                            WriteCellNUmericValue(oBook, oDataRow, oDataColumn, column, row);
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.Double"))
                                        {
                                            WriteCellNUmericValue(oBook, oDataRow, oDataColumn, column, row);
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.Single"))
                                        {
                                            WriteCellNUmericValue(oBook, oDataRow, oDataColumn, column, row);
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.Int16"))
                                        {
                                            WriteCellNUmericValue(oBook, oDataRow, oDataColumn, column, row);
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.Int32"))
                                        {
                                            WriteCellNUmericValue(oBook, oDataRow, oDataColumn, column, row);
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.Int64"))
                                        {
                                            WriteCellNUmericValue(oBook, oDataRow, oDataColumn, column, row);
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.UInt16"))
                                        {
                                            WriteCellNUmericValue(oBook, oDataRow, oDataColumn, column, row);
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.UInt32"))
                                        {
                                            WriteCellNUmericValue(oBook, oDataRow, oDataColumn, column, row);
                                        }
                                        else if (oDataColumn.DataType == Type.GetType("System.UInt64"))
                                        {
                                            WriteCellNUmericValue(oBook, oDataRow, oDataColumn, column, row);
                                        }
                                        else
                                        {
                                            oBook.WriteCellValue(row, column, oDataRow[oDataColumn.ColumnName].ToString());
                                        }
                                    }

                                    // next column
                                    column = Convert.ToUInt32(column + 1);
                                };
                            };

                            // Saving and closing happen once, after all rows have been written.
                            oBook.Save(szPathFileNameXls);
                            oBook.Close();
                            // In development mode the SQL text that was run is logged.
                            if (this.ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                            {
                                this.ClassesDAO.CopyLibraries.logErreur("XlsSql", szSql, null);
                            }
                        }
                    }
                }
            }

            catch (System.Exception excep)
            {
                // The dialog includes the SQL built so far, and it is empty if the failure came
                // before the SELECT was assembled.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerExportVersExcelDAOWithStruFiltrePrcp01", szSql,
                    CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes);
            }
        }

        /// <summary>
        /// <U><b>Export des données Excel avec la StruMouli</b></U>
        /// </summary>
        public void LancerExportVersExcelDAOWithStruMouli(ref BillingDAO.ConstantsTypes.StruMouli strMouliArg)
        {
            String szMess01;
            // The filter is initialised and then replaced by the one that AppliFiltrePrcp01
            // derives from the shared filter in ArgumentsDAO. That shared filter is passed by
            // reference, so the call can change it as well.
            StruFiltrePrcp01 strFiltrePrcp01 = new StruFiltrePrcp01();
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 appli = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            szMess01 = "";
            try
            {
                strFiltrePrcp01.Initialize();
                strFiltrePrcp01 = appli.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01);
                // Uses the default withFileSelection, so the user picks the target file in a save
                // dialog.
                LancerExportVersExcelDAOWithStruFiltrePrcp01(strMouliArg.strArg, strFiltrePrcp01);
            }

            catch (System.Exception excep)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerExportVersExcelDAO", szMess01);
            }
        }

        /// <summary>
        /// Exports the Dossiers table and twelve related views to thirteen fixed-name xlsx files in
        /// szPathXlsArg, without any dialog. Each export catches its own errors, so one failing
        /// source does not stop the rest.
        /// </summary>
        public void LancerExportVersExcelDatasDossiers(String szPathXlsArg)
        {
            String szMess01;
            StruFiltrePrcp01 strFiltrePrcp01 = new StruFiltrePrcp01();
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 appli = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            try
            {
                strFiltrePrcp01.Initialize();
                // The filter is reset once. All five export fields are then set before every call,
                // because the same structure is reused and a value left from the previous export
                // would otherwise carry over.
                appli.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01);

                // The result is used as a folder prefix, and each file name is appended to it
                // directly.
                szMess01 = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathXlsArg);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "Dossiers";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"Dossiers.Xlsx";
                // false means the workbook is written straight to the computed path, with no save
                // dialog.
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                // From here on the sources are views. Each file name is the view name without the
                // view prefix and the numeric suffix, so viewDossierAutre01 gives
                // DossierAutre.Xlsx.
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierAutre01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierAutre.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierLibelle01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierLibelle.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierRelance01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierRelance.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierSuppl01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierSuppl.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierTer01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierTer.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierQuatre01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierQuatre.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierZonesLibres01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierZonesLibres.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierCompteClient01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierCompteClient.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierPrincipClient01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierPrincipClient.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierAssocie01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierAssocie.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierEtablissement01";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierEtablissement.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);

                strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = "";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                // The IBAN view keeps the same naming pattern, with its letters case-changed to
                // Iban in the file name.
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewDossierIBAN02";
                strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szMess01 + @"DossierIban.Xlsx";
                LancerExportVersExcelDAOWithStruFiltrePrcp01(this.ArgumentsDAO.strArg, strFiltrePrcp01, false);
            }

            catch (System.Exception excep)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerExportVersExcelDatasDossiers");
            }
        }

        /// <summary>
        /// Recherche les noms des bases Tgi Access, Version installée, architecture x64 x86
        /// </summary>
        private void RechercherNameTgiMdbEtatsAccess(ref BillingDAO.ConstantsTypes.StruEtatsAccess strEtatsAccessArg)
        {
            // Defaults used when the registry gives no Access version: the plain Tgi.mdb name and
            // no version number.
            strEtatsAccessArg.szNameTgiMdbx86x64 = "Tgi.mdb";
            strEtatsAccessArg.vlNoVersionAccess = null;

            // The default value of the CurVer key holds the current Access ProgID, and the text
            // after its last dot is taken as the major version. Example: "Access.Application.16"
            // gives "16" and version 16. Without a dot the version text is empty, and text that is
            // not numeric leaves the number null.
            strEtatsAccessArg.szVersionAccess = Convert.ToString(Registry.GetValue(@"HKEY_CLASSES_ROOT\Access.Application\CurVer", "", ""));
            int iPos = Strings.InStrRev(strEtatsAccessArg.szVersionAccess, ".", -1, CompareMethod.Binary);
            if (iPos != 0)
            {
                strEtatsAccessArg.szNoVersionAccess = Strings.Mid(strEtatsAccessArg.szVersionAccess, iPos + 1);
                if (Microsoft.VisualBasic.Information.IsNumeric(strEtatsAccessArg.szNoVersionAccess))
                {
                    strEtatsAccessArg.vlNoVersionAccess = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(strEtatsAccessArg.szNoVersionAccess);
                }
            }
            else
            {
                strEtatsAccessArg.szNoVersionAccess = "";
            }
            // Bitness is read from the Office key of that version. Exactly "x64" selects
            // Tgi_x64.mdb; any other value, including empty, selects Tgi_x86.mdb.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.szNoVersionAccess)) > 0)
            {
                strEtatsAccessArg.szx64x86 = Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Office\" +
                    strEtatsAccessArg.szNoVersionAccess + @".0\Outlook", "bitness", ""));
                if (strEtatsAccessArg.szx64x86 == "x64")
                {
                    strEtatsAccessArg.szNameTgiMdbx86x64 = "Tgi_x64.mdb";
                }
                else
                {
                    strEtatsAccessArg.szNameTgiMdbx86x64 = "Tgi_x86.mdb";
                }
            }

            // The open command of the ProgID gives the Access executable path, taken from position
            // 2 up to the next quote. Example: for the command "C:\a.exe" x, including the quotes
            // around C:\a.exe, the closing quote is at position 10 and Mid(2, 8) returns C:\a.exe.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.szVersionAccess)) > 0)
            {
                strEtatsAccessArg.szEmplAccessRegistreLoc = Convert.ToString(Registry.GetValue(@"HKEY_CLASSES_ROOT\" +
                    strEtatsAccessArg.szVersionAccess + @"\shell\Open\command", "", ""));
                if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.szEmplAccessRegistreLoc)) > 0)
                {
                    iPos = Strings.InStr(2, strEtatsAccessArg.szEmplAccessRegistreLoc, new string(Strings.Chr(34), 1));
                    strEtatsAccessArg.szPathFileNameMsAccessExe = Strings.Mid(strEtatsAccessArg.szEmplAccessRegistreLoc, 2, iPos - 2);
                }
            }

            // Backup names combine today's date and the current time, so runs at different times
            // produce different names. The suffixes 1 and 2 tell the two backups apart.
            string szMess01 = "Tgi." + this.ClassesDAO.Library.szRenvAAAAMMJJWithPoint(this.ClassesDAO.CopyLibrary.vDateJour()) +
                    "." + this.ClassesDAO.CopyLibrary.szRenvoieHeurePourExport02(this.ClassesDAO.CopyLibrary.vHeureCourante()) + ".";

            // Every path is derived here, so later steps only read the structure. Local paths sit
            // under the local bases folder and shared paths under the global bases folder, both
            // taken from the ini helper.
            strEtatsAccessArg.szPathFileNameTgiMdbLocal01Old = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBases()) +
                        szMess01 + "1.Mdb";

            strEtatsAccessArg.szPathFileNameTgiMdbLocal02Old = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBases()) +
                        szMess01 + "2.Mdb";

            strEtatsAccessArg.szPathFileNameTgiMdbLocalTgi = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBases()) +
                        "Tgi.mdb";

            strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64 = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBases()) +
                        strEtatsAccessArg.szNameTgiMdbx86x64;

            strEtatsAccessArg.szPathFileNameTgiMdbGlobal = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathGlobalBases2000()) +
                        "Tgi.mdb";

            strEtatsAccessArg.szPathFileNameTgiTxtGlobal = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathGlobalBases2000()) +
                        "Tgi.txt";

            strEtatsAccessArg.szPathFileNameTgiSauverTxtGlobal = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathGlobalBases2000()) +
                        "TgiSauver.txt";

            strEtatsAccessArg.szPathFileNameChgtVersionTgiTxtGlobal = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathGlobalBases2000()) +
                        "ChgtVersionTgi.txt";

            strEtatsAccessArg.szPathFileNameChgtVersionTgiTxtLocal = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBases()) +
                        "ChgtVersionTgi.txt";
        }

        /// <summary>
        /// Recherche le N° de Version dans la base d'un fichier Tgi Mdb d'Etats Access
        /// </summary>
        /// <returns>0 si erreur, sinon le n° trouvé</returns>
        private int lRechNoVersionInTableVersionTgiExistsInTgiMdb(ref BillingDAO.ConstantsTypes.StruEtatsAccess strEtatsAccessArg,
            ref ADODB.Connection cnnArg, string szPathBaseNameMdbArg)
        {
            // Reads the highest VersionTgi through the caller's open ADO connection. An empty
            // table, a null maximum or any error gives 0.
            int iRenv = 0;
            ADODB.Recordset rstAdo01 = new ADODB.RecordsetClass();
            try
            {
                string szSql = "SELECT Max(VersionTgi) As Nbre001 FROM VersionTgi ";
                this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strEtatsAccessArg.strArg, rstAdo01, szSql, cnnArg,
                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes);
                // RecordCount is checked together with the open state, so a recordset that failed
                // to open or came back empty leaves the result at 0.
                if (rstAdo01.State == (int)ADODB.ObjectStateEnum.adStateOpen && rstAdo01.RecordCount > 0)
                {
                    rstAdo01.MoveFirst();
                    iRenv = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstAdo01, "Nbre001"));
                }
                this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstAdo01);
            }

            catch (System.Exception excep)
            {
                iRenv = 0;
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "lRechNoVersionInTableVersionTgiExistsInTgiMdb", szPathBaseNameMdbArg);
            }
            return iRenv;
        }


        /// <summary>
        /// (Re)Charger la version des Etats Access
        /// </summary>
        private int lRenvNoVersionTgiMdbEtatsAccess(ref BillingDAO.ConstantsTypes.StruEtatsAccess strEtatsAccessArg)
        {
            int lRenv;
            ADODB.Connection cnn = new ADODB.Connection();
            string szMess01 = "";
            lRenv = 0;
            string szPathBaseNameMdbArg = "", szMess02;
            bool bConnectionOpen = false;
            szMess02 = "";
            try
            {
                // bBaseLocalBase chooses the file to read: the architecture-specific local copy or
                // the shared Tgi.mdb. Callers set it just before each call.
                if (strEtatsAccessArg.bBaseLocalBase)
                {
                    szPathBaseNameMdbArg = strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64;
                }
                else
                {
                    szPathBaseNameMdbArg = strEtatsAccessArg.szPathFileNameTgiMdbGlobal;
                }

                // The connection is opened only for a file that exists and is not empty. A missing
                // local file returns 0 with no message, which makes any positive shared version
                // look newer. A missing shared file is reported.
                if (this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szPathBaseNameMdbArg,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.No))
                {
                    // Opened with the Jet 4.0 OLE DB provider and no user or password; -1 is ADO's
                    // unspecified-options value.
                    cnn.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + szPathBaseNameMdbArg + ";", "", "", -1);
                    bConnectionOpen = true;
                    lRenv = lRechNoVersionInTableVersionTgiExistsInTgiMdb(ref strEtatsAccessArg, ref cnn, szPathBaseNameMdbArg);
                }
                else
                {
                    if (!strEtatsAccessArg.bBaseLocalBase)
                    {
                        szMess01 = "Le fichier " + szPathBaseNameMdbArg + "\r\n";
                        szMess01 += "n'existe pas ou a une taille nulle.";
                        this.ClassesDAO.CopyLibrary.DialogMess(true, szMess01, "Sage Gestion Cabinet Experts");
                    }
                }
            }

            catch (System.Exception excep)
            {
                lRenv = 0;
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "lRenvNoVersionTgiMdbEtatsAccess",
                    szPathBaseNameMdbArg + Strings.Space(1) + "/" + Strings.Space(1) + szMess02);
            }

            finally
            {
                // The finally block closes the connection only when Open succeeded, so a failed
                // open is never closed.
                if (bConnectionOpen)
                {
                    cnn.Close();
                }
            }
            return lRenv;
        }

        /// <summary>
        /// Makes sure a local architecture-specific copy exists before versions are read. It
        /// creates the folders, removes old backups, migrates a legacy local Tgi.mdb and fills a
        /// missing copy from the shared base.
        /// </summary>
        private void CopyFilesBeforeTestVersionEtatsAccess(ref BillingDAO.ConstantsTypes.StruEtatsAccess strEtatsAccessArg)
        {
            string szMess02 = "";

            // Both folders must exist before any copy into them.
            this.ClassesDAO.CopyLibraries.CreerRepertoire(this.ClassesDAO.CoalaIni.szPathLocalBases());
            this.ClassesDAO.CopyLibraries.CreerRepertoire(this.ClassesDAO.CoalaIni.szPathGlobalBases2000());

            this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameTgiMdbLocal01Old);
            this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameTgiMdbLocal02Old);
            // A legacy local Tgi.mdb is backed up to the second timestamped name and copied to the
            // architecture-specific name if that file is still missing. It is then deleted, so
            // later runs no longer find it.
            if (this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strEtatsAccessArg.szPathFileNameTgiMdbLocalTgi,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                //1°) Copier de Tgi.mdb à TgiOldxx.mdb
                this.ClassesDAO.CopyLibraries.bCopyFileWithFSO(
                    strEtatsAccessArg.szPathFileNameTgiMdbLocalTgi, strEtatsAccessArg.szPathFileNameTgiMdbLocal02Old,
                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog,
                    szMess02
                );

                //2°) Créer si besoin Tgi_x86.mdb/Tgi_x64
                if (!this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
                {
                    this.ClassesDAO.CopyLibraries.bCopyFileWithFSO(
                        strEtatsAccessArg.szPathFileNameTgiMdbLocalTgi, strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                        CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                        CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog,
                        szMess02
                    );
                }
                this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameTgiMdbLocalTgi);
            }

            // If there is still no local copy, the shared Tgi.mdb is copied in, and the Tgi text
            // files are marked for deletion after Access has been opened.
            if (!this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                //3°) Copier le Tgi.mdb global vers le Tgi_x86 ou x64.mdb local
                this.ClassesDAO.CopyLibraries.bCopyFileWithFSO(strEtatsAccessArg.szPathFileNameTgiMdbGlobal, strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64,
                                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog,
                                    szMess02
                );
                strEtatsAccessArg.bDetruireFichierTgiTxt = true;
            }
        }

        /// <summary>
        /// Runs only when the local version is older. Above Access version 11, the local copy is
        /// backed up to the first timestamped name, replaced by the shared base and the change
        /// logged. Otherwise two text files in the shared folder record the local path and the
        /// backup path, and Access is launched on the shared base.
        /// </summary>
        private void CopyFilesAfterTestVersionEtatsAccess(ref BillingDAO.ConstantsTypes.StruEtatsAccess strEtatsAccessArg)
        {
            string szMess01, szMess02 = "";
            int iFile01;
            // Example: version 16 takes the replace branch, and version 11 takes the text-file
            // branch.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsAccessArg.vlNoVersionAccess) > 11)
            {
                szMess01 = "Changement de version des états Access.\r\n\r\n";
                szMess01 += "Nous avons détecté la présence de Microsoft Access 2007 (ou supérieur) sur votre poste de travail.\r\n";
                szMess01 += "Si vous avez développé des Etats Access dans votre base ";
                szMess01 = szMess01 + strEtatsAccessArg.szNameTgiMdbx86x64 + ", \r\n";
                szMess01 += "ils seront sauvegardés dans le fichier suivant : \r\n";
                szMess01 = szMess01 + strEtatsAccessArg.szPathFileNameTgiMdbLocal01Old + "\r\n\r\n";
                szMess01 += "La base de travail sera : \r\n";
                szMess01 += strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64;
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMess01, "Sage Gestion Cabinet Experts");

                this.ClassesDAO.CopyLibraries.bCopyFileWithFSO(strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64, strEtatsAccessArg.szPathFileNameTgiMdbLocal01Old,
                                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog,
                                    szMess02
                        );
                this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64);

                this.ClassesDAO.CopyLibraries.bCopyFileWithFSO(strEtatsAccessArg.szPathFileNameTgiMdbGlobal, strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64,
                                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog,
                                    szMess02
                        );
                this.ClassesDAO.CopyLibraries.logErreur("GestionCabinet - Tgi.Mdb - Changement version - Access 2007 et plus",
                        strEtatsAccessArg.szPathFileNameTgiMdbLocal01Old);

                strEtatsAccessArg.bDetruireFichierTgiTxt = true;
            }
            else
            {
                this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameTgiTxtGlobal);
                iFile01 = FileSystem.FreeFile();
                FileSystem.FileOpen(iFile01, strEtatsAccessArg.szPathFileNameTgiTxtGlobal, OpenMode.Output,
                                    OpenAccess.Default, OpenShare.Default, -1);
                // PrintLine adds its own line end after the explicit CRLF, so the path is followed
                // by an empty line.
                FileSystem.PrintLine(iFile01, strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64 + "\r\n");
                FileSystem.FileClose(iFile01);

                this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameTgiSauverTxtGlobal);
                iFile01 = FileSystem.FreeFile();
                FileSystem.FileOpen(iFile01, strEtatsAccessArg.szPathFileNameTgiSauverTxtGlobal, OpenMode.Output,
                                    OpenAccess.Default, OpenShare.Default, -1);
                FileSystem.PrintLine(iFile01, strEtatsAccessArg.szPathFileNameTgiMdbLocal01Old + "\r\n");
                FileSystem.FileClose(iFile01);
                // Access is launched only when the executable path from the registry points at an
                // existing, non-empty file, and only then is the deletion flag set.
                if (this.ClassesDAO.Library.bTesteExisteFichierTaille(strEtatsAccessArg.szPathFileNameMsAccessExe,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                {
                    // This opens the shared Tgi.mdb, not the local copy.
                    this.ClassesDAO.CopyLibraries.ShellProcessusWithFileBat(strEtatsAccessArg.szPathFileNameMsAccessExe, strEtatsAccessArg.szPathFileNameTgiMdbGlobal, true);
                    strEtatsAccessArg.bDetruireFichierTgiTxt = true;
                }
            }
        }

        private void OuvrirMsAccessForEtatsAccess(ref BillingDAO.ConstantsTypes.StruEtatsAccess strEtatsAccessArg)
        {
            // Both the local copy and the Access executable must exist. If either is missing, a
            // message is shown and the method returns without launching.
            if (!this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                string szMess02 = "Il doit y avoir un fichier " + strEtatsAccessArg.szNameTgiMdbx86x64 +
                    " dans le répertoire " + this.ClassesDAO.CoalaIni.szPathLocalBases();
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMess02, "Sage Gestion Cabinet Experts");
                return;
            }
            if (!this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strEtatsAccessArg.szPathFileNameMsAccessExe,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                string szMess02 = "Microsoft Office Access n'est pas installé sur votre poste de travail.";
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMess02, "Sage Gestion Cabinet Experts");
                return;
            }

            // The arguments are /NAME:value pairs separated by spaces. They carry the SQL Server
            // connection data from the arguments (with the password decrypted), the current user,
            // the folder code and the launch rights. The two booleans are turned into text by
            // szRenvUpperTrueFalseWithBoolean.
            string szArguments = "/PASSWORDSQL:" + this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte());
            szArguments = szArguments + " /DATABASENAMESQL:" + this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
            szArguments += " /DSNNAMESQL:GIEVO";
            szArguments = szArguments + " /SERVERNAMESQL:" + this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
            szArguments = szArguments + " /SRVSQLISPORTABLESQL:" + this.ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(strEtatsAccessArg.strArg.strTbaSql.strSqlSvr.bServeurSqlEstPortableFrm);
            szArguments = szArguments + " /OTHER_DATABASENAMESQL:" + this.ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(strEtatsAccessArg.strArg.strArgConst.bOtherDataBaseNameSqlFrm);
            szArguments = szArguments + " /USERIDSQL:" + this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm);
            szArguments = szArguments + " /UIDCOA:" + this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.strArg.GetUserIdCoalaFrm());

            szArguments = szArguments + " /DOSSIER_COURANT:" + this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.szCodeDossierFrm);
            szArguments = szArguments + " /DROITS:" + this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccessArg.szTypeLancementEtatsAccessFrm);
            // The whole list is wrapped in quotes after /CMD and placed after the quoted local
            // .mdb path, so Access opens the local copy and gets the list as a single value. The
            // shape is: quoted path of Tgi_x64.mdb, then /CMD, then the quoted list from
            // /PASSWORDSQL to /DROITS.
            szArguments = this.ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(strEtatsAccessArg.szPathFileNameTgiMdbLocalx86x64) + " /CMD " + this.ClassesDAO.Library.szEntourerChaineWithGuillemets(szArguments);

            this.ClassesDAO.CopyLibraries.ShellProcessus(strEtatsAccessArg.szPathFileNameMsAccessExe, szArguments, false);

        }

        /// <summary>
        /// Only reports whether the local copy is current; it copies and launches nothing. The
        /// local file is read first and then the shared one, and a local version that is equal or
        /// higher counts as up to date. Example: local 5 and shared 7 give false, while 7 and 7
        /// give true.
        /// </summary>
        public void LanceTestVersionBaseTgiMdb(BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            BillingDAO.ConstantsTypes.StruEtatsAccess strEtatsAccess = new BillingDAO.ConstantsTypes.StruEtatsAccess(this.ArgumentsDAO, this.ClassesDAO);
            strEtatsAccess.Initialize();
            // Fills the filter part of the working structure from the arguments passed in.
            strEtatsAccess.RensStruFiltrePrcp01(ref strArgArg);
            RechercherNameTgiMdbEtatsAccess(ref strEtatsAccess);
            // The flag must be set before each read, because lRenvNoVersionTgiMdbEtatsAccess uses
            // it to choose the file.
            strEtatsAccess.bBaseLocalBase = true;
            strEtatsAccess.lVersionLocal = lRenvNoVersionTgiMdbEtatsAccess(ref strEtatsAccess);
            strEtatsAccess.bBaseLocalBase = false;
            strEtatsAccess.lVersionGlobal = lRenvNoVersionTgiMdbEtatsAccess(ref strEtatsAccess);

            string szMess01 = "Vérification de la version des états Access.\r\n";
            // The message always names the local architecture-specific path, whichever file turned
            // out to be older.
            szMess01 = szMess01 + "La base " + this.ClassesDAO.CopyLibrary.szNullVide(strEtatsAccess.szPathFileNameTgiMdbLocalx86x64) + "\r\n";
            bool bRenv;
            if (strEtatsAccess.lVersionLocal < strEtatsAccess.lVersionGlobal)
            {
                bRenv = false;
                szMess01 += "n'est pas à jour.";
            }
            else
            {
                bRenv = true;
                szMess01 += "est à jour.";
            }
            this.ClassesDAO.CopyLibrary.DialogMess(true, szMess01, "Sage Gestion Cabinet Experts");
            // The same outcome shown in the dialog is written to the result file.
            this.ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strEtatsAccess.strArg, bRenv);
        }

        private void ChangementVersionBaseTgiMdb(ref BillingDAO.ConstantsTypes.StruEtatsAccess strEtatsAccessArg)
        {
            string szMess01;
            // Without the Access reports right, only a message is shown, but the ChgtVersionTgi
            // text files at the end are still deleted.
            if (!strEtatsAccessArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsEtatsAccessFrm)
            {
                szMess01 = "Vous n'avez pas les droits d'accès à cette fonctionnalité ...";
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMess01, "Sage Gestion Cabinet Experts");
            }
            else
            {
                // The order matters. Names and paths come first, then the local copy is ensured,
                // and only after that are the versions read, since the local version comes from
                // the copy made here.
                RechercherNameTgiMdbEtatsAccess(ref strEtatsAccessArg);
                CopyFilesBeforeTestVersionEtatsAccess(ref strEtatsAccessArg);

                strEtatsAccessArg.bBaseLocalBase = true;
                strEtatsAccessArg.lVersionLocal = lRenvNoVersionTgiMdbEtatsAccess(ref strEtatsAccessArg);
                strEtatsAccessArg.bBaseLocalBase = false;
                strEtatsAccessArg.lVersionGlobal = lRenvNoVersionTgiMdbEtatsAccess(ref strEtatsAccessArg);

                // Si la version locale est antérieure, mettre à jour
                if (strEtatsAccessArg.lVersionLocal < strEtatsAccessArg.lVersionGlobal)
                {
                    // The copy is replaced only when it is strictly older, so a local copy at the
                    // same or a newer version is kept.
                    CopyFilesAfterTestVersionEtatsAccess(ref strEtatsAccessArg);
                }

                // Access is opened whether or not a replacement took place.
                OuvrirMsAccessForEtatsAccess(ref strEtatsAccessArg);

                // The text files are deleted only when a step above set the flag: a fresh copy
                // from the shared base, a replacement, or an Access launch on the shared base.
                if (strEtatsAccessArg.bDetruireFichierTgiTxt)
                {
                    this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameTgiSauverTxtGlobal);
                    this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameTgiTxtGlobal);
                }

            }

            // 4°) Supprimer les Fichiers ChgtVersionTgi.txt
            this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameChgtVersionTgiTxtGlobal);
            // Both change-of-version marker files, shared and local, are removed on every path
            // through this method.
            this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(strEtatsAccessArg.szPathFileNameChgtVersionTgiTxtLocal);
        }

        /// <summary>
        /// Entry point for opening the Access reports. The folder code and launch type come from
        /// the filter filled from strArgArg, and they are passed to Access later as
        /// /DOSSIER_COURANT and /DROITS.
        /// </summary>
        public void LanceChangementVersionBaseTgiMdb(BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            BillingDAO.ConstantsTypes.StruEtatsAccess strEtatsAccess = new BillingDAO.ConstantsTypes.StruEtatsAccess(this.ArgumentsDAO, this.ClassesDAO);
            strEtatsAccess.Initialize();
            strEtatsAccess.RensStruFiltrePrcp01(ref strArgArg);
            strEtatsAccess.szCodeDossierFrm = strEtatsAccess.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
            strEtatsAccess.szTypeLancementEtatsAccessFrm = strEtatsAccess.strFiltrePrcp01.strFiltreDatasEntete.vszTypeLancementEtatsAccessFrm;
            ChangementVersionBaseTgiMdb(ref strEtatsAccess);
        }
    }
}
