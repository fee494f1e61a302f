/*
 * Turns the rows of a query into a text file of SQL INSERT statements, and separately runs one SQL
 * statement against the same database. The caller sets the public path, query and table-name
 * fields, calls Initialize, then calls LancerExportSQL. That method deletes any earlier file,
 * opens a VB file number, opens the connection and the recordset, and hands over to
 * TransfertUneTable. TransfertUneTable writes the column list once through WriteDebutInsert, then
 * one INSERT line per row, asking WriteOneField for each value through the shared szValueField and
 * bFieldInconnu fields. LancerExecuterRequeteSQL needs only szRequeteSQL and strArg set before it
 * is called.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;

namespace BillingDAO.LibrariesBdd
{
    using ConstantsEnumerations = CalneLia.BillingCore.Database;

    public class ClsExportSQL01
    {
        //-------------------------------------------------------------------------
        //-- PUBLICS
        //-------------------------------------------------------------------------
        public string szPathFileNameFileSQL;
        public string szPathFileSQL;
        public string szFileNameSQL;
        //
        public string szQrySQL;
        /// <summary>
        /// Statement run as it stands by LancerExecuterRequeteSQL; it has no part in the export.
        /// </summary>
        public string szRequeteSQL;
        /// <summary>
        /// Table named in every generated INSERT. It is not read from the query, so it must be set
        /// to match the intended target.
        /// </summary>
        public string szTableName;

        //-------------------------------------------------------------------------
        //-- PRIVÉS
        //-------------------------------------------------------------------------
        private BillingDAO.ConstantsTypes.StruArg strArg;
        /// <summary>
        /// Recordset created by Initialize and shared by every export step. WriteDebutInsert reads
        /// its field names, TransfertUneTable moves through its rows, and WriteOneField reads the
        /// current row through it.
        /// </summary>
        private ADODB.Recordset rcdADOSql;
        /// <summary>
        /// Formatted text left by WriteOneField, which TransfertUneTable appends to the row being
        /// built.
        /// </summary>
        private string szValueField;
        private string szInsert;
        private string szDebutInsert;
        /// <summary>
        /// VB file number from FreeFile, used by every PrintLine until LancerExportSQL closes it.
        /// </summary>
        private int iNumFileDest;
        /// <summary>
        /// Copied from the field reader on each WriteOneField call. When it is true after a row,
        /// TransfertUneTable writes no further rows.
        /// </summary>
        private bool bFieldInconnu;
        //
        private string szGuid;

        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Keeps the shared argument and library objects that every later call uses.
        /// </summary>
        public ClsExportSQL01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        //----------------------------------------------------------
        // 
        //----------------------------------------------------------
        public void Initialize(BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            // Must run before LancerExportSQL, which opens its query into the recordset created
            // here. The object kept in strArg when this method returns is the caller's strArgArg.
            strArg = new BillingDAO.ConstantsTypes.StruArg(this.ArgumentsDAO, this.ClassesDAO);
            rcdADOSql = new ADODB.Recordset();
            strArg.Initialize();
            //
            strArg = strArgArg;
            //
            bFieldInconnu = false;
        }

        //----------------------------------------------------------
        // 
        //----------------------------------------------------------
        private void WriteOneField(string szNameFieldArg)
        {
            // Reads one field of the current row through a new ClsReadFieldADODB bound to
            // rcdADOSql. The field name is passed both as an extra log argument and as the field
            // to read, and the reader's errors neither end the program nor show a dialog.
            try
            {
                ClsReadFieldADODB objReadFieldADODB = new ClsReadFieldADODB(this.ArgumentsDAO, this.ClassesDAO);
                objReadFieldADODB.Initialize(strArg, ref rcdADOSql, 5);
                objReadFieldADODB.szArgSuppl01 = "WriteOneField";
                objReadFieldADODB.szArgSuppl02 = szNameFieldArg;
                objReadFieldADODB.EnumEndPrgException = ConstantsEnumerations.EnumEndPrgException.No;
                objReadFieldADODB._EnumAffDialogException = ConstantsEnumerations.EnumAffDialogException.No;
                objReadFieldADODB.enumFileNameLog = ConstantsEnumerations.EnumFileNameLog.LocalBaseErreursLog;
                objReadFieldADODB.bReadValueField(szNameFieldArg);
                //
                szValueField = "";
                // Copied on every call, so after a row this flag holds the result for that row's
                // last field.
                bFieldInconnu = objReadFieldADODB.bFieldInconnu;
                if (objReadFieldADODB.bFieldInconnu == true)
                {
                    // On an unknown type the user is told the file is incomplete, and szValueField
                    // stays empty.
                    string strMessage = "Le type du champ " + ClassesDAO.Library.szEntourerChaineWithApostrophes(szNameFieldArg) + " est inconnu. Traitement abandonné. Le fichier " + ClassesDAO.Library.szEntourerChaineWithApostrophes(szPathFileNameFileSQL) + " est incomplet et incohérent.";
                    ClassesDAO.CopyLibrary.DialogMess(true, strMessage, "Sage Gestion Cabinet Experts");
                }
                else
                {
                    szValueField = "/* " + szNameFieldArg + "/" + szGuid + " */ " + szValueField;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are reported with the field name as context and do not stop the
                // export. If the reader fails before its flag is copied, bFieldInconnu keeps its
                // earlier value.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "WriteOneField", szNameFieldArg,
                    ConstantsEnumerations.EnumWithArgLineCmde.No,
                    ConstantsEnumerations.EnumEndPrgException.No,
                    ConstantsEnumerations.EnumAffDialogException.No,
                    ConstantsEnumerations.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        //----------------------------------------------------------
        // 
        //----------------------------------------------------------
        private void WriteDebutInsert()
        {
            // Built once per table from the recordset's field order. For fields A and B of table T
            // it gives Insert Into T (, then A and B joined through AjoutVirguleChaineLstSql, then
            // ) VALUES (. TransfertUneTable appends values in the same order, so columns and
            // values line up.
            string szValuesField = "";
            //
            szDebutInsert = "Insert Into " + szTableName + " (";
            foreach (ADODB.Field PrpRcdFields in rcdADOSql.Fields)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szValuesField, true);
                //
                szValuesField = szValuesField + PrpRcdFields.Name;
            }
            //
            szDebutInsert = szDebutInsert + szValuesField + ") VALUES (";
        }

        //----------------------------------------------------------
        // 
        //----------------------------------------------------------
        private void TransfertUneTable()
        {
            // Writes nothing, not even GO, when RecordCount is not above zero.
            string szValueFieldLoc;
            //
            if (rcdADOSql.RecordCount > 0)
            {
                // Starts from the first row. The statement head is built before the loop because
                // it does not change between rows.
                rcdADOSql.MoveFirst();
                {
                    bool bEOF = false;
                    szInsert = "";
                    WriteDebutInsert();
                    // The loop ends at EOF, or after a row whose last field read left
                    // bFieldInconnu true. That row has already been written by then.
                    while (bEOF == false && bFieldInconnu == false)
                    {
                        if (!(rcdADOSql.EOF == true))
                        {
                            szValueFieldLoc = "";
                            // Each field gets one WriteOneField call, which fills szValueField for
                            // appending to this row's value list.
                            foreach (ADODB.Field PrpRcdFields in rcdADOSql.Fields)
                            {
                                WriteOneField(PrpRcdFields.Name);
                                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szValueFieldLoc, true);
                                szValueFieldLoc = szValueFieldLoc + szValueField;
                            }
                            //
                            szInsert = szDebutInsert + szValueFieldLoc + ")";
                            //
                            FileSystem.PrintLine(iNumFileDest, szInsert);
                            // Advancing after the write is what lets the EOF branch end the loop.
                            rcdADOSql.MoveNext();
                        }
                        else
                        {
                            bEOF = true;
                        }
                    }
                    // A single GO closes the batch after all rows. With two rows, the file holds
                    // two INSERT lines and then GO.
                    FileSystem.PrintLine(iNumFileDest, "GO");
                }
            }
        }

        //----------------------------------------------------------
        //-- Fonction LancerExportSQL
        //-- Pas d'argument
        //-- Pas de valeur de retour
        //-- Description : Export du résultat de la requête dans un fichier d'instructions SQL
        //----------------------------------------------------------
        public void LancerExportSQL()
        {
            try
            {
                // A fresh GUID per run marks every value written to this file.
                szGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);

                //-------------------------------------------------------------------
                //--
                //-------------------------------------------------------------------
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameFileSQL, ConstantsEnumerations.EnumAffDialogException.Yes) == true)
                {
                    // Any earlier file at the path is removed before the new one is opened.
                    ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szPathFileNameFileSQL, ConstantsEnumerations.EnumAffDialogException.Yes);
                }
                //
                iNumFileDest = FileSystem.FreeFile();
                // Output mode opens the file for writing. The number from FreeFile stays in
                // iNumFileDest for TransfertUneTable.
                FileSystem.FileOpen(iNumFileDest, szPathFileNameFileSQL, Microsoft.VisualBasic.OpenMode.Output, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
                //
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, ConstantsEnumerations.EnumAffDialogException.No, ConstantsEnumerations.EnumEndPrgException.No);
                // The query runs on the connection opened just above through strArg, filling the
                // recordset made by Initialize.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOSql, szQrySQL, strArg);
                TransfertUneTable();
                rcdADOSql.Close();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArg.strTbaSql);
                FileSystem.FileClose(new int[] { iNumFileDest });
                return;
            }
            catch (System.Exception e)
            {
                // Failures are reported with the query text, passed through szNullVide, and the
                // program keeps running.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "ClsExportSQL01.LancerExportSQL", ClassesDAO.CopyLibrary.szNullVide(szQrySQL),
                    ConstantsEnumerations.EnumWithArgLineCmde.No,
                    ConstantsEnumerations.EnumEndPrgException.No,
                    ConstantsEnumerations.EnumAffDialogException.No,
                    ConstantsEnumerations.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Opens the same database, runs szRequeteSQL, and closes the connection in finally whether
        /// the run succeeded or threw. Unlike the export, its error report passes Yes for ending
        /// the program.
        /// </summary>
        public void LancerExecuterRequeteSQL()
        {
            try
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, ConstantsEnumerations.EnumAffDialogException.No, ConstantsEnumerations.EnumEndPrgException.No);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSQL, strArg.strTbaSql, ConstantsEnumerations.EnumAffDialogException.No, ConstantsEnumerations.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                return;
            }
            catch (System.Exception e)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "ClsExportSQL01.LancerExecuterRequeteSQL", ClassesDAO.CopyLibrary.szNullVide(szRequeteSQL),
                    ConstantsEnumerations.EnumWithArgLineCmde.Yes,
                    ConstantsEnumerations.EnumEndPrgException.Yes,
                    ConstantsEnumerations.EnumAffDialogException.No,
                    ConstantsEnumerations.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArg.strTbaSql);
            }
        }
    }
}
