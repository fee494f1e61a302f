/*
 * Reads mission-transfer XML files from a configured folder into a temporary table, then runs a
 * stored procedure once for each loaded file. bLanceReadXmlAmi is the only public entry point. It
 * opens the SQL Server base and walks the folder. For each non-empty XML file it clears that
 * file's earlier temp rows, opens the destination recordset, lets ReadFileXmlLinesAmi write one
 * row per mission, closes the recordset and calls AjouterEnregInAcRecChgtMiss. All working state
 * passes between the methods in one StruXmlReadCmi: the current XML node, the file name, the row
 * counter and the recordset. Each method shows caught exceptions in a dialog and does not rethrow
 * them.
 */
using System;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.Temps

{
    public class RecupXmlCmi02
    {
        /// <summary>
        /// ClassesDAO gives every library and database call. ArgumentsDAO shows progress and is
        /// handed to the working structures built in bLanceReadXmlAmi.
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        public RecupXmlCmi02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Runs after all temp rows of a file are written. It passes the same user id, "READ_AMI"
        /// code and file name that key those rows.
        /// </summary>
        private void AjouterEnregInAcRecChgtMiss(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szSql01;
            // Set to empty before the try so the catch can report whatever part of the statement
            // was built.
            szSql01 = string.Empty;

            try
            {
                szSql01 = "EXECUTE procGiSetEnregAcRecChgtMiss ";
                szSql01 += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), true);
                szSql01 += ClassesDAO.Library.szRenvChaineSQL("READ_AMI", true);
                szSql01 += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strReadXml.szNameFileXmlRead, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql01, strXmlReadCmiArg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }

            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "AjouterEnregInAcRecChgtMiss", szSql01);
            }

        }

        /// <summary>
        /// Appends one row to the temp table through the recordset opened in bLanceReadXmlAmi, so
        /// it is only valid between the open and close calls there.
        /// </summary>
        private void AjouterEnregInTempAcRecChgtMiss(ref TableAcRecChgtMiss strAmiArg, ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // Incremented before writing, and reset to 0 per file, so a file's rows are
                // numbered 1, 2, 3 and so on. A row that fails after this step leaves a gap in the
                // numbering.
                strXmlReadCmiArg.lNoEnregTci ++;

                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTci, strXmlReadCmiArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTci.rcdDest, "tciNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTci.rcdDest, "tciCodeApplication", "READ_AMI");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestTci.rcdDest, "tciNoEnreg", strXmlReadCmiArg.lNoEnregTci);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTci.rcdDest, "tciFileNameXml", strXmlReadCmiArg.strReadXml.szNameFileXmlRead);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestTci.rcdDest, "tciNoEnregCmi", strAmiArg.vlAmiNoEnregCmi);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTci.rcdDest, "tciCodeCollabo", strAmiArg.vszAmiCodeCollabo);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strRcdDestTci.rcdDest, "tciDateEnvoi", strAmiArg.vAmiDateEnvoi);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestTci.rcdDest, "tciReceptionAR", strAmiArg.viAmiReceptionAR);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strRcdDestTci.rcdDest, "tciDateReception", strAmiArg.vAmiDateReception);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTci, strXmlReadCmiArg.strArg);
            }

            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "AjouterEnregInTempAcRecChgtMiss");
            }

        }

        /// <summary>
        /// Reads each VALBEDOR header node into strDatasEnteteXml. Only for version "1" does it
        /// also write one mission row taken from that header.
        /// </summary>
        private void ReadDatasEnteteXmlAmi(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // One instance is reused for every header. Each field the row needs is overwritten on
            // each pass, so no value carries over.
            TableAcRecChgtMiss strAmiLocal = new TableAcRecChgtMiss();

            try
            {
                // objNodes is shared state: ReadFileXmlLinesAmi replaces it afterwards with the
                // line nodes.
                strXmlReadCmiArg.strReadXml.objNodes = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR");

                foreach (System.Xml.XmlNode objBookNodeContent in strXmlReadCmiArg.strReadXml.objNodes)
                {
                    // The library readers take their values through strReadXml, so objBookNode
                    // must point at the current header before they are called.
                    strXmlReadCmiArg.strReadXml.objBookNode = objBookNodeContent;

                    ClassesDAO.LibraryXml.ReadDatasEnteteXmlStruDatasEnteteXml(ref strXmlReadCmiArg.strReadXml
                        , ref strXmlReadCmiArg.strDatasEnteteXml);

                    // Version "1" files keep one mission per VALBEDOR header, so the mission fields are
                    // read from the header node itself. Any other version leaves this loop without
                    // writing anything, and the caller then reads the LIGNE_AMI lines instead.
                    if (strXmlReadCmiArg.strDatasEnteteXml.vszNoVersionXml == "1")
                    {
                        // Left null; the temp row has no column for it.
                        strAmiLocal.vlAmiNoEnreg = null;
                        strAmiLocal.vlAmiNoEnregCmi = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "amiNoEnregCmi");

                        string szCodeCollabo;
                        szCodeCollabo = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "amiCode");
                        // A missing or empty amiCode falls back to amiCodeCollabo.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeCollabo)) == 0)
                        {
                            szCodeCollabo = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "amiCodeCollabo");
                        }
                        strAmiLocal.vszAmiCodeCollabo = szCodeCollabo;

                        strAmiLocal.vAmiDateEnvoi = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "amiDateEnvoi");
                        // Set to 1 for every record rather than read from the file.
                        strAmiLocal.viAmiReceptionAR = 1;
                        strAmiLocal.vAmiDateReception = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "amiDateReception");

                        AjouterEnregInTempAcRecChgtMiss(ref strAmiLocal, ref strXmlReadCmiArg);
                    }
                }
            }

            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "ReadDatasEnteteXmlAmi", strXmlReadCmiArg.strReadXml.szPathFileNameXmlRead);
            }

        }

        /// <summary>
        /// Builds one mission row from the LIGNE_AMI node the caller has just stored in
        /// objBookNode, with the same field mapping as the version "1" header path.
        /// </summary>
        private void ReadLinesAmiInXml(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            TableAcRecChgtMiss strAmiLocal = new TableAcRecChgtMiss();
            try
            {
                strAmiLocal.vlAmiNoEnreg = null;
                strAmiLocal.vlAmiNoEnregCmi = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "amiNoEnregCmi");

                string szCodeCollabo;
                szCodeCollabo = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "amiCode");
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeCollabo)) == 0)
                {
                    szCodeCollabo = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "amiCodeCollabo");
                }
                strAmiLocal.vszAmiCodeCollabo = szCodeCollabo;

                strAmiLocal.vAmiDateEnvoi = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "amiDateEnvoi");
                strAmiLocal.viAmiReceptionAR = 1;
                strAmiLocal.vAmiDateReception = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "amiDateReception");

                AjouterEnregInTempAcRecChgtMiss(ref strAmiLocal, ref strXmlReadCmiArg);
            }

            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "ReadLinesAmiInXml");
            }

        }

        /// <summary>
        /// Reads the headers first, because their version decides whether the line nodes are read
        /// at all.
        /// </summary>
        private void ReadFileXmlLinesAmi(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            TableAcRecChgtMiss strAmiLocal = new TableAcRecChgtMiss();
            try
            {
                ReadDatasEnteteXmlAmi(ref strXmlReadCmiArg);

                // This test uses the version read from the last VALBEDOR node in the loop above. With
                // several VALBEDOR nodes of mixed versions, only that last one decides whether the line
                // list is read.
                if (strXmlReadCmiArg.strDatasEnteteXml.vszNoVersionXml != "1")
                {
                    // Each LIGNE_AMI under LST_LIGNES becomes one temp row. An exception stops the
                    // remaining lines of this file only.
                    strXmlReadCmiArg.strReadXml.objNodes = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR/LST_LIGNES/LIGNE_AMI");

                    foreach (System.Xml.XmlNode objBookNodeContent in strXmlReadCmiArg.strReadXml.objNodes)
                    {
                        // Must be set before ReadLinesAmiInXml, which reads only through
                        // strReadXml.
                        strXmlReadCmiArg.strReadXml.objBookNode = objBookNodeContent;

                        ReadLinesAmiInXml(ref strXmlReadCmiArg);
                    }
                }
            }

            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "ReadFileXmlLinesAmi"
                    , strXmlReadCmiArg.strReadXml.szPathFileNameXmlRead);
            }

        }

        /// <summary>
        /// Returns true once at least one file passing the XML type test is met, even if it is
        /// empty or its rows fail. Errors caught in the helpers do not change the result.
        /// </summary>
        public bool bLanceReadXmlAmi(ref StruArg strArgArg)
        {
            var strXmlReadCmiArgLoc = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            bool bRetourne = false;

            try
            {
                strXmlReadCmiArgLoc.Initialize();
                int lCpteurXml = 0;
                // Fills strArg from the caller's arguments. The base opening and the folder path
                // below both read it, so this must come first.
                ClassesDAO.LibraryXml02.RensStruXmlReadCmiAmi(strXmlReadCmiArgLoc, strArgArg, null, null);

                // With these left false, the writer closed after the loop is closed only if some
                // library call during the loop sets the flag.
                strXmlReadCmiArgLoc.strReadXml.bFileXmlASupprimer = false;
                strXmlReadCmiArgLoc.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = false;
                strXmlReadCmiArgLoc.strReadXml.iTypeTrait = 2;

                strXmlReadCmiArgLoc.bBddOpenGiTempsMdbADO = false;

                strXmlReadCmiArgLoc.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                strXmlReadCmiArgLoc.lCpteur = 0;
                strXmlReadCmiArgLoc.lCpteurBis = -100000;
                strXmlReadCmiArgLoc.lCpteurAdd = 0;
                strXmlReadCmiArgLoc.bSqlServer = true;

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiArgLoc.strArg, 3, EnumBaseOpened.BaseGI,
                    EnumAffDialogException.No, EnumEndPrgException.No);

                // The folder comes from the processing arguments, trimmed and null-guarded.
                strXmlReadCmiArgLoc.strReadXml.vszXMLPath = Strings.Trim((ClassesDAO.CopyLibrary.szNullVide(
                    strXmlReadCmiArgLoc.strArg.strArgTrait.vszPathAcRecChgtMissFrm)));

                // A missing folder skips the loop and leaves the result false. The base is still
                // closed and the sending step still runs.
                if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArgLoc.strReadXml.vszXMLPath)))
                {
                    System.IO.DirectoryInfo objDirectoryInfo = new System.IO.DirectoryInfo(strXmlReadCmiArgLoc.strReadXml.vszXMLPath);

                    foreach (System.IO.FileInfo objFileInfo in objDirectoryInfo.GetFiles())
                    {
                        if (ClassesDAO.LibraryXml.bFileIsTypeXml(objFileInfo.Name, objFileInfo.Extension))
                        {
                            lCpteurXml ++;

                            string szMessage;
                            // The counter counts XML-type files only, empty ones included; the
                            // third such file shows "... Lecture 3".
                            szMessage = "Travail sur les transferts de mission. Lecture " + System.Convert.ToString(lCpteurXml);
                            ArgumentsDAO.AffCompteurInFrmMain01(szMessage);

                            strXmlReadCmiArgLoc.strReadXml.szNameFileXmlRead = objFileInfo.Name;
                            // This full path is what the error dialogs report for the file.
                            strXmlReadCmiArgLoc.strReadXml.szPathFileNameXmlRead = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArgLoc.strReadXml.vszXMLPath)) + strXmlReadCmiArgLoc.strReadXml.szNameFileXmlRead;

                            // Zero-length files skip loading and all database work but still reach
                            // DeleteXMLFilesCmiAmi below.
                            if (objFileInfo.Length> 0)
                            {
                                ClassesDAO.LibraryXml.bLoadXMLFilesCmiAmi(ref strXmlReadCmiArgLoc.strReadXml, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
                                strXmlReadCmiArgLoc.lNoEnregTci = 0;

                                // Deletes by "READ_AMI" and the file name, the same values written
                                // to tciCodeApplication and tciFileNameXml. Reading the same file
                                // again therefore replaces its rows instead of duplicating them.
                                ClassesDAO.SupprTablesTemp01.SupprTempAcRecChgtMiss(strXmlReadCmiArgLoc.strArg, "READ_AMI", strXmlReadCmiArgLoc.strReadXml.szNameFileXmlRead);

                                // Opens the destination recordset that AddNewRecordSetRcdDest
                                // writes to; it must be open before any row is added.
                                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArgLoc.strRcdDestTci,
                                    strXmlReadCmiArgLoc.strArg);

                                ReadFileXmlLinesAmi(ref strXmlReadCmiArgLoc);

                                // Closed before the stored procedure runs, so the procedure is
                                // called only after every row of this file has been added.
                                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArgLoc.strRcdDestTci,
                                    strXmlReadCmiArgLoc.strArg);

                                AjouterEnregInAcRecChgtMiss(ref strXmlReadCmiArgLoc);
                            }

                            ClassesDAO.LibraryXml02.DeleteXMLFilesCmiAmi(strXmlReadCmiArgLoc);
                            bRetourne = true;
                        }
                    }
                }


                // Runs after the loop whether or not files were found. An exception earlier jumps
                // to the catch and skips this and the steps that follow.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiArgLoc.strArg.strTbaSql);

                if (strXmlReadCmiArgLoc.strReadXml.bFileXmlASupprimer)
                {
                    strXmlReadCmiArgLoc.SwFileFileASupprimer.Close();
                    strXmlReadCmiArgLoc.SwFileFileASupprimer.Dispose();
                }

                // Closes the multisite list file, whose open flag was set false at the start.
                ClassesDAO.GenerXmlTP01.CloseFileNameXmlTPInFileTxt(strXmlReadCmiArgLoc.strXMLTPMultisite);

                StruEnvoiVersCool strEnvoiVersCool;
                strEnvoiVersCool = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                // Sends the generated files on after all folder files are processed.
                strEnvoiVersCool.EnvoyerFilesXmlTPAilleursLstFileV63(strXmlReadCmiArgLoc.strArg);
            }

            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "bLanceReadXmlAmi");
            }

            return bRetourne;
        }

    }// RecupXmlCmi02
}
