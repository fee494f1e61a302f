/*
 * Copies a directory listing into the TempFileListe table, one row per file, tagged with the
 * current user's id (tieNoPoste) and the application code "FILE_LISTE". SupprimerTempFileListe
 * clears that user's rows for a code with a DELETE statement.
 * RechContenuRepertoireWithJokerInTempFileListe can call it before adding rows through the
 * recordset in strRcdDestTie. Row numbers come from lNbreFiles in the StruLstWithTempFileListe
 * passed by ref, so the caller sees the running count afterwards.
 */
using System;
using Microsoft.VisualBasic;
using FileIO = Microsoft.VisualBasic.FileIO;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

#pragma warning disable CA1707
#pragma warning disable IDE1006
namespace BillingDAO.Libraries
{
    public class ContenuRepertoire02 
    {
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }

        public ContenuRepertoire02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Deletes only the rows whose tieNoPoste is the user id from strArgArg and whose
        /// tieCodeApplication is vszCodeApplicationArg, so rows of other users and other codes
        /// stay. Both values go through szRenvChaineSQL before being joined into the statement,
        /// which runs on strArgArg.strTbaSql. Exceptions are not caught here, so when called below
        /// they land in the caller's catch block.
        /// </summary>
        public void SupprimerTempFileListe(ref StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szSql = "Delete FROM TempFileListe";
            szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + "tieNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
            szSql += "tieCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL( vszCodeApplicationArg, false);

            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql);
        }

        /// <summary>
        /// Lists the top-level files in szPath that match szJoker and adds a row for each. A row
        /// holds the file name, last write time and path, plus the category, product and
        /// partial-name values from the structure. An empty szJoker means "*.*".
        /// </summary>
        public void RechContenuRepertoireWithJokerInTempFileListe(ref StruArg strArgArg, ref StruLstWithTempFileListe strLstWithTempFileListeArg)
        {
            try
            {
                int t = 0;
                this.ClassesDAO.CopyLibraries.CreerRepertoire(strLstWithTempFileListeArg.szPath);
                DateTime? daDateModification;
                string szFileName, strHeaderStatus05TrtApplication;
                string szPathName = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(strLstWithTempFileListeArg.szPath);
                string szJoker;

                if (Strings.Len(strLstWithTempFileListeArg.szJoker) == 0)
                {
                    szJoker = "*.*";
                }
                else
                {
                    szJoker = strLstWithTempFileListeArg.szJoker;
                }
                // Resetting lNbreFiles together with the delete restarts tieNoEnreg at 1. Without
                // the flag the count continues from the previous call: 5 earlier files make the
                // next row number 6.
                if (strLstWithTempFileListeArg.bSupprContenuTableAvant)
                {
                    strLstWithTempFileListeArg.lNbreFiles = 0;
                    SupprimerTempFileListe(ref strArgArg, "FILE_LISTE");
                }
                // Called before the first AddNew on strRcdDestTie.
                this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strLstWithTempFileListeArg.strRcdDestTie, strArgArg);

                if (FileIO.FileSystem.DirectoryExists(szPathName))
                {
                    // The listing uses szPathName, while tiePathFichier stores szPath unchanged.
                    string[] MyFilesAsRetour = System.IO.Directory.GetFiles(szPathName, szJoker, System.IO.SearchOption.TopDirectoryOnly);
                    foreach (string strFileName in MyFilesAsRetour)
                    {
                        System.IO.FileInfo MyfileInfo = new System.IO.FileInfo(strFileName);
                        // pas de sommaire pour le répertoire, on appelle les fichiers avec le driver
                        strLstWithTempFileListeArg.lNbreFiles += 1;
                        szFileName = MyfileInfo.Name;
                        daDateModification = MyfileInfo.LastWriteTime;
                        // On every 101st file the display shows szMessCompteur and the current
                        // name, then the count restarts.
                        t++;
                        if (t > 100)
                        {
                            t = 0;
                            strHeaderStatus05TrtApplication = strLstWithTempFileListeArg.szMessCompteur + "\r\n" + szFileName;
                            this.ArgumentsDAO.AffCompteurInFrmMain01(strHeaderStatus05TrtApplication);
                        }
                        this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strLstWithTempFileListeArg.strRcdDestTie, strArgArg);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strLstWithTempFileListeArg.strRcdDestTie.rcdDest, "tieNoPoste", strArgArg.GetUserIdCoalaFrm());
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strLstWithTempFileListeArg.strRcdDestTie.rcdDest, "tieCodeApplication", "FILE_LISTE");
                        // tieNoEnreg gets the running count, so rows are numbered in the order
                        // GetFiles returned the files.
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strLstWithTempFileListeArg.strRcdDestTie.rcdDest, "tieNoEnreg", strLstWithTempFileListeArg.lNbreFiles);
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strLstWithTempFileListeArg.strRcdDestTie.rcdDest, "tieDateModification", daDateModification);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strLstWithTempFileListeArg.strRcdDestTie.rcdDest, "tieNomFichier", szFileName);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strLstWithTempFileListeArg.strRcdDestTie.rcdDest, "tiePathFichier", strLstWithTempFileListeArg.szPath);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strLstWithTempFileListeArg.strRcdDestTie.rcdDest, "tieCodeCategorie", strLstWithTempFileListeArg.szCodeCategorie);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strLstWithTempFileListeArg.strRcdDestTie.rcdDest, "tieCodeProduit", strLstWithTempFileListeArg.szCodeProduit);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strLstWithTempFileListeArg.strRcdDestTie.rcdDest, "tiePartOfFileName", strLstWithTempFileListeArg.szPartOfFileName);
                        // Each row is saved before the next AddNew.
                        this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strLstWithTempFileListeArg.strRcdDestTie, strArgArg);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechContenuRepertoireWithJokerInTempFileListe", strLstWithTempFileListeArg.szPath, EnumWithArgLineCmde.Yes);
            }
            finally
            {
                // The recordset is closed in finally, so it is closed after an error as well.
                this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strLstWithTempFileListeArg.strRcdDestTie, strArgArg);

            }
        }

    }
}
