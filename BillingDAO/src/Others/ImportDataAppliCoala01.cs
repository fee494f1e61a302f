/*
 * Imports counter text files for the BULI application code into SQL Server, then moves the
 * processed files aside. LancerImportCompteursBULISalaries drives the run: it opens the base,
 * clears temporary production data, scans three folders under the root path into the temp file
 * list table, and has LireContenuTempFileListe read each listed file. Each file is read through
 * LitFileBULISalaries and DecrypteChaineBULISalaries, which add one prt row per valid line. Stored
 * procedures then transfer and valorise the loaded rows, and SuppressionFilesInTempFileListe moves
 * the files flagged as read into per-category folders. All steps share one
 * StruImportDataAppliCoala passed by reference, so the order of calls matters.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.Others
{
    /// <summary>
    /// Holds no state of its own apart from the two injected holders; all per-run state lives in
    /// the StruImportDataAppliCoala that LancerImportCompteursBULISalaries builds and threads by
    /// reference through the private steps.
    /// </summary>
    public class ImportDataAppliCoala01
    {
        /// <summary>
        /// Gives access to the main window helpers used for the progress text, the title and hiding
        /// controls.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gives access to the database, file and query libraries that every step goes through.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Only stores the two references; no base, recordset or file is opened here.
        /// </summary>
        public ImportDataAppliCoala01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Closes the list recordset rcdOrigTie. OpenRecordSetTempFileListe calls it first so the
        /// recordset can be reopened with a new filter, and both passes over the list call it when
        /// they finish.
        /// </summary>
        private void CloseRecordSetTempFileListe(ref StruArg strArgArg, ref StruLstWithTempFileListe strLstWithTempFileListeArg)
        {
            ClassesDAO.LibraryBdd.CloseRecordSetADO(strLstWithTempFileListeArg.rcdOrigTie);
        }

        /// <summary>
        /// Ouvrir les fichiers de la liste TempFileListe
        /// </summary>
        private void OpenRecordSetTempFileListe(ref StruArg strArgArg, ref StruLstWithTempFileListe strLstWithTempFileListeArg)
        {
            // Déclarations des variables locales
            string szOrderByLoc;
            string szRequeteSelLoc;

            // Fermer les recordsets avant d'ouvrir
            CloseRecordSetTempFileListe(ref strArgArg, ref strLstWithTempFileListeArg);

            // Récupérer la requête de sélection
            szRequeteSelLoc = this.ClassesDAO.RenvQryTablesTempo01.szRenvQryTempFileListe(strArgArg, null);

            // Rajouter la zone where codeApplication.
            szRequeteSelLoc = szRequeteSelLoc + Strings.Space(1) + "And" + Strings.Space(1);
            // The base query from szRenvQryTempFileListe is extended with And, so it must already
            // end inside a WHERE clause; this limits the rows to those tagged with the FILE_LISTE
            // application code, quoted through szRenvChaineSQL.
            szRequeteSelLoc = szRequeteSelLoc + "tieCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL("FILE_LISTE", false);

            // LireContenuTempFileListe sets the flag false to see every listed file, while
            // SuppressionFilesInTempFileListe sets it true so that only the files marked read by
            // the first pass come back.
            if (strLstWithTempFileListeArg.bTieFichierLuClauseWhere == true)
            {
                szRequeteSelLoc = szRequeteSelLoc + Strings.Space(1) + "And" + Strings.Space(1);
                szRequeteSelLoc += "tieFichierLu = 1";
            }

            //Rajouter le classement
            szOrderByLoc = " Order By tieCodeCategorie, tieDateModification ASC";
            // Ordering by category first keeps the rows of each category together; within a
            // category the oldest modification date comes first.
            szRequeteSelLoc += szOrderByLoc;

            // Requête SQL
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strLstWithTempFileListeArg.rcdOrigTie, szRequeteSelLoc, strArgArg);
        }

        /// <summary>
        /// Parses the tab-separated line held in szBuffer. When it yields a non-empty month and a
        /// numeric count whose month converts to a date, it appends one row to the prt destination
        /// recordset. Example: for the buffer 'X\t12' (length 4), the tab stores 'X' in vszMois,
        /// '12' is then accumulated, and on the step where the position exceeds 4 '12' goes into
        /// vszNombre.
        /// </summary>
        private void DecrypteChaineBULISalaries(ref StruImportDataAppliCoala strImportDataAppliCoalaArg)
        {
            try
            {
                // Déclaration des variables locales
                int iDebutLoc, iFinLoc, iNoColonne = 0;
                string szCurCharLoc;
                string szValue = "";
                bool bFinDecrypteLigneLoc = false;

                // Both values are reset so that a line without a tab leaves vszMois null and is
                // rejected by the test after the loop, rather than reusing the previous line's
                // month.
                strImportDataAppliCoalaArg.strFileBULISalaries.vszNombre = null;
                strImportDataAppliCoalaArg.strFileBULISalaries.vszMois = null;

                // Positions are 1-based, as Strings.Mid expects.
                iDebutLoc = 1;

                iFinLoc = Strings.Len(strImportDataAppliCoalaArg.strFileBULISalaries.szBuffer);

                // The loop runs one step past the end. At position iFinLoc + 1, Mid returns an
                // empty string, so nothing is appended and the text after the last tab is stored
                // as the count.
                while (bFinDecrypteLigneLoc == false)
                {
                    szCurCharLoc = Strings.Mid(strImportDataAppliCoalaArg.strFileBULISalaries.szBuffer, iDebutLoc, 1);

                    if (szCurCharLoc == "\t")
                    {
                        iNoColonne++;
                        // Only the first two tab-terminated columns are kept. A second tab puts
                        // column 2 in vszNombre, but the end-of-line step below then overwrites it
                        // with whatever follows the last tab.
                        switch (iNoColonne)
                        {
                            case 1:
                                strImportDataAppliCoalaArg.strFileBULISalaries.vszMois = szValue;
                                break;
                            case 2:
                                strImportDataAppliCoalaArg.strFileBULISalaries.vszNombre = szValue;
                                break;
                        }
                        szValue = "";
                    }
                    else
                    {
                        szValue = szValue + szCurCharLoc;
                    }

                    // Reached only once, on the extra step past the last character; this ends the
                    // loop and captures the final column.
                    if (iDebutLoc > iFinLoc)
                    {
                        strImportDataAppliCoalaArg.strFileBULISalaries.vszNombre = szValue;
                        bFinDecrypteLigneLoc = true;
                    }
                    iDebutLoc++;
                }

                // A row is written only when the buffer is not empty, the month text is non-empty
                // after szNullVide and the count passes IsNumeric; other lines are dropped without
                // a message.
                if (iFinLoc > 0 && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImportDataAppliCoalaArg.strFileBULISalaries.vszMois)) > 0 && Information.IsNumeric(strImportDataAppliCoalaArg.strFileBULISalaries.vszNombre))
                {
                    // The month column is turned into a date by vRenvoieDateWithJJMMAAAA. When
                    // bTesteIsNull reports the result as null, the line is skipped silently.
                    var dtAffaireLoc= ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(strImportDataAppliCoalaArg.strFileBULISalaries.vszMois);
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(dtAffaireLoc) == false)
                    {
                        // lNoEnregTempProd is both the running prtNoEnreg value, which starts at 1
                        // after the reset in LancerImportCompteursBULISalaries, and the count that
                        // majBaseSqlWithProcStockeesBULIEXTERNE tests before its first transfer.
                        strImportDataAppliCoalaArg.lNoEnregTempProd = strImportDataAppliCoalaArg.lNoEnregTempProd + 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strImportDataAppliCoalaArg.strRcdDestPrt, strImportDataAppliCoalaArg.strArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImportDataAppliCoalaArg.strRcdDestPrt.rcdDest, "prtNoPoste", strImportDataAppliCoalaArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImportDataAppliCoalaArg.strRcdDestPrt.rcdDest, "prtCodeApplication", strImportDataAppliCoalaArg.strArg.strArgConst.vszCodeApplicationBULIFrm);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strImportDataAppliCoalaArg.strRcdDestPrt.rcdDest, "prtNoEnreg", strImportDataAppliCoalaArg.lNoEnregTempProd);
                        // The same date goes into both prtDte and prtMois.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strImportDataAppliCoalaArg.strRcdDestPrt.rcdDest, "prtDte", dtAffaireLoc);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strImportDataAppliCoalaArg.strRcdDestPrt.rcdDest, "prtMois", dtAffaireLoc);
                        // Category and product come from the current temp list row read in
                        // LireContenuTempFileListe; the folder code comes from the file name
                        // prefix.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImportDataAppliCoalaArg.strRcdDestPrt.rcdDest, "prtCat", strImportDataAppliCoalaArg.szCategorieBULISalaries);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImportDataAppliCoalaArg.strRcdDestPrt.rcdDest, "prtPro", strImportDataAppliCoalaArg.szCodeProduitBULISalaries);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImportDataAppliCoalaArg.strRcdDestPrt.rcdDest, "prtDos", strImportDataAppliCoalaArg.strFileBULISalaries.szCodeDossier);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strImportDataAppliCoalaArg.strRcdDestPrt.rcdDest, "prtNbr", Convert.ToDouble(strImportDataAppliCoalaArg.strFileBULISalaries.vszNombre));
                        // Completes the AddNew started above, so each line's row is finished
                        // before the next line is parsed.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strImportDataAppliCoalaArg.strRcdDestPrt, strImportDataAppliCoalaArg.strArg);
                    }
                } // fin si
            }
            catch (Exception ex)
            {
                // Any failure is reported with the file path and not rethrown, so
                // LitFileBULISalaries carries on with the next line.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "DecrypteChaineBULISalaries", 
                    strImportDataAppliCoalaArg.strFileBULISalaries.szPathFileName);
            }
        }

        /// <summary>
        /// Reads the file already opened under iNumFileTxt line by line and hands each non-empty
        /// line to DecrypteChaineBULISalaries through szBuffer. EOF is tested after each read, so
        /// the last line is still parsed and the loop exits on the following pass.
        /// </summary>
        private void LitFileBULISalaries(ref StruImportDataAppliCoala strImportDataAppliCoalaArg)
        {
            try
            {
                // Déclaration des variables locales
                bool bExitLoopLoc = false;
                bool bFinFicLoc = false;

                while(bExitLoopLoc == false)
                {
                    if (bFinFicLoc == false)
                    {
                        strImportDataAppliCoalaArg.strFileBULISalaries.szBuffer = FileSystem.LineInput(strImportDataAppliCoalaArg.strFileBULISalaries.iNumFileTxt);

                        if (FileSystem.EOF(strImportDataAppliCoalaArg.strFileBULISalaries.iNumFileTxt)) { bFinFicLoc = true; }
                    }
                    else
                    {
                        bExitLoopLoc = true;
                    } // fin si 

                    // Empty lines are skipped. On the exit pass szBuffer still holds the last
                    // line, which is why bExitLoopLoc is tested here as well.
                    if (bExitLoopLoc == false && Strings.Len(strImportDataAppliCoalaArg.strFileBULISalaries.szBuffer) > 0)
                    {
                        this.DecrypteChaineBULISalaries(ref strImportDataAppliCoalaArg);
                    } // fin si
                } // fin tantque
            }
            catch (Exception ex)
            {
                // An error ends the reading of this file only; the caller still closes the file
                // number and moves on to the next list row.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LitFileBULISalaries", strImportDataAppliCoalaArg.strFileBULISalaries.szPathFileName);
            }
        }

        /// <summary>
        /// First pass over the temp file list. For each row it rebuilds the full path, restores the
        /// category, file name marker and product code from the row, marks the row read and imports
        /// the file when bTesteExisteFichierTaille accepts it. The destination recordset
        /// strRcdDestPrt must already be prepared, which LancerImportCompteursBULISalaries does
        /// beforehand.
        /// </summary>
        private void LireContenuTempFileListe(ref StruImportDataAppliCoala strImportDataAppliCoalaArg)
        {
            // Déclaration des variables locales
            bool bExitLoopLoc;
            string szNomFichierLoc;
            string szPathFichierLoc;
            int iPosLoc;
            string szMessage;
            string szMess01 = "Lecture de la liste des fichiers";
            int iIncCptLoc = 0;


            try
            {
                //Afficher le message de cchargement des entêtes
                ArgumentsDAO.AffCompteurInFrmMain01(szMess01);
                
                //Ouvrir la table temp filling list pour lire les fichiers constitués
                    strImportDataAppliCoalaArg.strLstWithTempFileListe.bTieFichierLuClauseWhere = false;
                    // With the flag false, every listed file is returned, whether or not it was
                    // marked before.
                    OpenRecordSetTempFileListe(ref strImportDataAppliCoalaArg.strArg, ref strImportDataAppliCoalaArg.strLstWithTempFileListe);

                    //Si il y a des lignes dans le recordset
                    if (strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie.RecordCount > 0)
                    {
                        // MoveFirst is called only when RecordCount is positive; the loop then
                        // ends on EOF rather than on the count.
                        strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie.MoveFirst();

                        bExitLoopLoc = false;

                        //Boucler sur les lignes 
                        while (bExitLoopLoc == false)
                        {
                            //Si eof non atteint
                            if (strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie.EOF == false)
                            {
                                //Valorisation de la variable szNomFichierLoc 
                                szNomFichierLoc = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie, "tieNomFichier"));
                           
                                //Valorisation de la variable szPathFichierLoc 
                                szPathFichierLoc = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie, "tiePathFichier"));

                                // The folder gets its trailing separator through
                                // szRajouteAntiBarre before the name is appended.
                                strImportDataAppliCoalaArg.strFileBULISalaries.szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFichierLoc) + szNomFichierLoc;

                                //Informations de la catégorie 
                                strImportDataAppliCoalaArg.szCategorieBULISalaries = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie, "tieCodeCategorie"));
                                // These row values replace the ones left by the last folder scan
                                // in LancerImportCompteursBULISalaries, so each file is imported
                                // with its own category, marker and product.
                                strImportDataAppliCoalaArg.szPartOfFileNameBULISalaries = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie, "tiePartOfFileName"));
                                strImportDataAppliCoalaArg.szCodeProduitBULISalaries = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie, "tieCodeProduit"));

                                // On sépare le code dossier du reste du nom du fichier txt dans szNomFichierLoc
                                iPosLoc = System.Convert.ToInt32(Strings.InStr(szNomFichierLoc, strImportDataAppliCoalaArg.szPartOfFileNameBULISalaries, CompareMethod.Binary));

                                // The folder code is the part of the name before the first
                                // case-sensitive match of the marker. Example: '12345.paye.txt'
                                // with the marker '.paye.' gives InStr 6, and Mid(1, 5) returns
                                // '12345'. A name without the marker is used whole.
                                if (iPosLoc == 0) 
                                { 
                                    // il n'y a pas de séparateur on prends toute la zone szPartOfFileName 
                                    strImportDataAppliCoalaArg.strFileBULISalaries.szCodeDossier = szNomFichierLoc;
                                }
                                else
                                {
                                    strImportDataAppliCoalaArg.strFileBULISalaries.szCodeDossier = Strings.Mid(szNomFichierLoc, 1, iPosLoc - 1);
                                } // fin si

                                // Files rejected by bTesteExisteFichierTaille are neither marked
                                // read nor opened here.
                                if (ClassesDAO.Library.bTesteExisteFichierTaille(strImportDataAppliCoalaArg.strFileBULISalaries.szPathFileName, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog)== true)
                                {
                                    // The row is marked read and saved before the file is parsed.
                                    // It therefore counts as read even when parsing reports an
                                    // error, and SuppressionFilesInTempFileListe will pick it up.
                                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie, "tieFichierLu", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                    strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie.Update();

                                    // FreeFile picks an unused file number; LitFileBULISalaries
                                    // reads from it, and it is closed right after that call
                                    // returns.
                                    strImportDataAppliCoalaArg.strFileBULISalaries.iNumFileTxt = FileSystem.FreeFile();
                                    FileSystem.FileOpen(strImportDataAppliCoalaArg.strFileBULISalaries.iNumFileTxt, strImportDataAppliCoalaArg.strFileBULISalaries.szPathFileName,
                                        OpenMode.Input, OpenAccess.Read, OpenShare.Default);
                                    LitFileBULISalaries(ref strImportDataAppliCoalaArg);
                                    FileSystem.FileClose(strImportDataAppliCoalaArg.strFileBULISalaries.iNumFileTxt);
                                } // fin si

                                // Afficher l'avancement
                                iIncCptLoc++;
                                // The counter resets to 0 only after going past 25, so the
                                // progress text with the current name is refreshed on the 26th row
                                // and every 26 rows after that.
                                if (iIncCptLoc > 25)
                                {
                                    iIncCptLoc = 0;
                                    szMessage = szMess01 + "\r\n" + szNomFichierLoc;
                                    ArgumentsDAO.AffCompteurInFrmMain01(szMessage);
                                } // fin si

                                strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie.MoveNext();
                            }
                            else
                            {
                                bExitLoopLoc = true;
                            } // fin si eof
                        } // fin boucler sur les lignes
                    }
                    // Closed after the pass so that SuppressionFilesInTempFileListe can reopen it
                    // with the tieFichierLu filter.
                    CloseRecordSetTempFileListe(ref strImportDataAppliCoalaArg.strArg, ref strImportDataAppliCoalaArg.strLstWithTempFileListe);

                // fin ouverture du recordset
                //***********************************************************************
            }
            catch (Exception ex)
            {
                // An exception raised directly in this method ends the whole pass and is shown
                // without a file path.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LireContenuTempFileListe");
            }
        }

        /// <summary>
        /// Parcourt un répertoire et
        /// alimente la table temp filling list
        /// </summary>
        private void ChargerListFilesInTempFileListe(ref StruImportDataAppliCoala strImportDataAppliCoalaArg)
        {
            // Fills the list sub-structure from the current folder, category, marker and product,
            // then asks ContenuRepertoire02 to record that folder's files in the temp file list
            // with szJoker left empty. LancerImportCompteursBULISalaries calls it once per source
            // folder.
            try
            {
                //Afficher le message de cchargement des entêtes
                string szMessage = "Constitution de la liste des fichiers : " + strImportDataAppliCoalaArg.szCategorieBULISalaries;
                ArgumentsDAO.AffCompteurInFrmMain01(szMessage);

                strImportDataAppliCoalaArg.strLstWithTempFileListe.szCodeCategorie = strImportDataAppliCoalaArg.szCategorieBULISalaries;
                strImportDataAppliCoalaArg.strLstWithTempFileListe.szCodeProduit = strImportDataAppliCoalaArg.szCodeProduitBULISalaries;
                strImportDataAppliCoalaArg.strLstWithTempFileListe.szPartOfFileName = strImportDataAppliCoalaArg.szPartOfFileNameBULISalaries;
                strImportDataAppliCoalaArg.strLstWithTempFileListe.szMessCompteur = szMessage;
                strImportDataAppliCoalaArg.strLstWithTempFileListe.szPath = strImportDataAppliCoalaArg.szPathOrig;
                strImportDataAppliCoalaArg.strLstWithTempFileListe.szJoker = "";
                // strArg and the list structure are passed by reference, so anything the scan
                // writes back into them is kept for the next call.
                this.ClassesDAO.ContenuRepertoire02.RechContenuRepertoireWithJokerInTempFileListe(ref strImportDataAppliCoalaArg.strArg, ref strImportDataAppliCoalaArg.strLstWithTempFileListe);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ChargerListFilesInTempFileListe");
            }
        }

        /// <summary>
        /// Builds a ClsValorisationProduction01 filtered only by category. Entity, billing group,
        /// folder and record numbers are left null, and the date range runs from 1990-01-01 to
        /// 2060-12-31. It returns the SQL text from szExecProcGILancerValorisationProduction, which
        /// the caller then executes.
        /// </summary>
        private string szQryExecuteValorisation(ref StruImportDataAppliCoala strImportDataAppliCoalaArg, string szCategorieArg)
        {
            //Déclaration des variables locales
            var clsValorisationProdLoc = new LibrariesBdd.ClsValorisationProduction01(ArgumentsDAO, ClassesDAO)
            {
                gszCodeEntiteArg = null,
                gszCodeGrpeFacturation = null,
                gszCodeDossier = null,
                gszCodeCategorie = szCategorieArg,
                gvlNoEnregMis = null,
                gvlNoEnregPro = null,
                gvDateDebut = DateAndTime.DateSerial(1990, 1, 1),
                gvDateFin = DateAndTime.DateSerial(2060, 12, 31)
            };
                        
            return clsValorisationProdLoc.szExecProcGILancerValorisationProduction();
        }

        /// <summary>
        /// Runs the server-side steps in a fixed order: prt rows to idc when any were loaded, idc
        /// to pro for BULIEXTERNE, then the valorisation of the BU and LI categories. Each
        /// statement goes through ExecuteRequeteSqlSvrADO on strTbaSql, which
        /// LancerImportCompteursBULISalaries opened.
        /// </summary>
        private void majBaseSqlWithProcStockeesBULIEXTERNE(ref StruImportDataAppliCoala strImportDataAppliCoalaArg)
        {
            //Déclaration des variables locales
            string szQuerySql;
            string szMessage;


            //Si des enregistrements ont été chargés 
            if (strImportDataAppliCoalaArg.lNoEnregTempProd > 0)
            {
                szMessage = "Transfert des données vers les tables permanentes";
                ArgumentsDAO.AffCompteurInFrmMain01(szMessage);

                szQuerySql = "EXECUTE procGITransfererPrtVersIdc ";
                // The arguments are the user id and the BULI application code, each formatted by
                // szRenvChaineSQL with true, followed by three zeros appended as literal text.
                szQuerySql += ClassesDAO.Library.szRenvChaineSQL(strImportDataAppliCoalaArg.strArg.GetUserIdCoalaFrm(), true);
                szQuerySql += ClassesDAO.Library.szRenvChaineSQL(strImportDataAppliCoalaArg.strArg.strArgConst.vszCodeApplicationBULIFrm, true);
                szQuerySql += "0, 0, 0";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuerySql, strImportDataAppliCoalaArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            } // fin si

            szMessage = "Transfert des données vers les éléments de facturation";
            ArgumentsDAO.AffCompteurInFrmMain01(szMessage);

            // Uses the same argument layout as the first procedure, and runs whether or not rows
            // were loaded in this run.
            szQuerySql = "EXECUTE procGITransfererIdcVersProBULIEXTERNE ";
            szQuerySql += ClassesDAO.Library.szRenvChaineSQL(strImportDataAppliCoalaArg.strArg.GetUserIdCoalaFrm(), true);
            szQuerySql += ClassesDAO.Library.szRenvChaineSQL(strImportDataAppliCoalaArg.strArg.strArgConst.vszCodeApplicationBULIFrm, true);
            szQuerySql += "0, 0, 0";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuerySql, strImportDataAppliCoalaArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            //Valoriser production bulletins
            szMessage = "Valorisation des bulletins";
            ArgumentsDAO.AffCompteurInFrmMain01(szMessage);

            // szQryExecuteValorisation only returns SQL text; the statement is run on the next
            // numbered line.
            szQuerySql = szQryExecuteValorisation(ref strImportDataAppliCoalaArg, "BU");

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuerySql, strImportDataAppliCoalaArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            //Valoriser la production ligne comptables
            szMessage = "Valorisation des lignes comptables";
            ArgumentsDAO.AffCompteurInFrmMain01(szMessage);

            // Same call as for BU, with the LI category.
            szQuerySql = szQryExecuteValorisation(ref strImportDataAppliCoalaArg, "LI");

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuerySql, strImportDataAppliCoalaArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Creates the folder if needed, removes any previous date_operation_import.txt and writes
        /// one line. The line holds the current time, three underscores and today's date, each in
        /// the format returned by the export helpers.
        /// </summary>
        private void CreeEcritFichierDateOperationImportTxt(ref string szPathDestArg)
        {
            // Starts at -1 so the catch block closes the file only once FreeFile has assigned a
            // number, which is always positive.
            int iPathWriteMetierLoc = -1;
            try
            {
                //Créer le répertoire destination s'il n'existe pas.
                this.ClassesDAO.CopyLibraries.CreerRepertoire(szPathDestArg);

                //Supprimer le fichier date_operation_import s'il existe 
                string szPathAndFileNameLoc = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDestArg) + "date_operation_import.txt";
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathAndFileNameLoc, EnumAffDialogException.No) == true)
                {
                    FileSystem.Kill(szPathAndFileNameLoc);
                } // fin si

                //Créer le fichier date_operation_import 
                iPathWriteMetierLoc = FileSystem.FreeFile();
                FileSystem.FileOpen(iPathWriteMetierLoc, szPathAndFileNameLoc, OpenMode.Output);
                FileSystem.PrintLine(iPathWriteMetierLoc, this.ClassesDAO.CopyLibrary.szRenvoieHeurePourExport02(this.ClassesDAO.CopyLibrary.vHeureCourante()) + "___" + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.CopyLibrary.vDateJour()));
                FileSystem.FileClose(iPathWriteMetierLoc);
            }
            catch (Exception ex)
            {
                if (iPathWriteMetierLoc > 0)
                {
                    FileSystem.FileClose(iPathWriteMetierLoc);
                }
                // Failures are shown but not rethrown, so the caller goes on moving files into the
                // folder.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CreeEcritFichierDateOperationImportTxt");
            }
        }


        /// <summary>
        /// Copie tous les fichiers indiqués dans la table temp filling list 
        /// vers le nouveau répertoire
        /// </summary>
        private void SuppressionFilesInTempFileListe(ref StruImportDataAppliCoala strImportDataAppliCoalaArg)
        {
            //Déclaration des variables locales
            bool bExitLoopLoc;
            string szNomFichierLoc;
            string szPathFichierLoc;
            // The three destination folders are created on first use, one per category, the first
            // time a row of that category is met.
            string szPathDestBULOK = "";
            string szPathDestLIOK = "";
            string szPathDestEXTERNEOK = "";
            string szPathWriteConfigLoc;
            bool bGenereFicDateOperationBULoc = false;
            bool bGenereFicDateOperationLILoc = false;
            bool bGenereFicDateOperationEXTERNELoc = false;
            
            int iIncCptLoc = 0;
            string szMess01 = "Suppression des fichiers";
            string szMessage; 
            string szPathFileNameOrigLoc;
            string szPathFileNameDestLoc;


            // Moves each file marked read: it is copied into the folder for its category, and the
            // source is then deleted with Kill.
            try
            {
                szPathDestBULOK = "";
                szPathDestLIOK = "";
                szPathDestEXTERNEOK = "";
                szPathWriteConfigLoc = "";

                //Afficher le message de cchargement des entêtes
                ArgumentsDAO.AffCompteurInFrmMain01(szMess01);
                
                //Ouvrir la table temp filling list pour lire les fichiers 
                    strImportDataAppliCoalaArg.strLstWithTempFileListe.bTieFichierLuClauseWhere = true;
                    // With the flag true, only rows marked through tieFichierLu by
                    // LireContenuTempFileListe are returned.
                    OpenRecordSetTempFileListe(ref strImportDataAppliCoalaArg.strArg, ref strImportDataAppliCoalaArg.strLstWithTempFileListe);

                    //Si il y a des lignes dans le recordset
                    if (strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie.RecordCount > 0)
                    {
                        strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie.MoveFirst();

                        bExitLoopLoc = false;
                        // The three flags are reset before the loop, so each of BU, LI and EXTERNE
                        // creates its folder at most once per call.
                        bGenereFicDateOperationBULoc = false;
                        bGenereFicDateOperationLILoc = false;
                        bGenereFicDateOperationEXTERNELoc = false;

                        //Boucler sur les lignes 
                        while (bExitLoopLoc == false)
                        {
                            //Si eof non atteint
                            if (strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie.EOF == false)
                            {
                                //Valorisation de la variable szNomFichierLoc 
                                szNomFichierLoc = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie, "tieNomFichier"));

                                //Valorisation de la variable szPathFichierLoc 
                                szPathFichierLoc = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie, "tiePathFichier"));

                                switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie, "tieCodeCategorie")))
                                {
                                    case "BU":
                                        if (bGenereFicDateOperationBULoc == false)
                                        {
                                            bGenereFicDateOperationBULoc = true;
                                            //Créer le nom du répertoire destination 
                                            szPathDestBULOK = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFichierLoc) + ClassesDAO.CopyLibrary.szCreateGUID(true);

                                            //Créer le fichier date_operation_import
                                            CreeEcritFichierDateOperationImportTxt(ref szPathDestBULOK);

                                        } // fin si
                                        //Afecter le répertoire destination en fonction de la catégorie 
                                        szPathWriteConfigLoc  = szPathDestBULOK;
                                        break;
                                    case "LI":
                                        if (bGenereFicDateOperationLILoc == false)
                                        {
                                            bGenereFicDateOperationLILoc = true;
                                            //Créer le nom du répertoire destination 
                                            szPathDestLIOK = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFichierLoc) + ClassesDAO.CopyLibrary.szCreateGUID(true);


                                            //Créer le fichier date_operation_import
                                            CreeEcritFichierDateOperationImportTxt(ref szPathDestLIOK);
                                        } // fin si

                                        //Afecter le répertoire destination en fonction de la catégorie 
                                        szPathWriteConfigLoc = szPathDestLIOK;
                                        break;
                                    case "EXTERNE":
                                        if (bGenereFicDateOperationEXTERNELoc == false)
                                        {
                                            bGenereFicDateOperationEXTERNELoc = true;
                                            //Créer le nom du répertoire destination 
                                            szPathDestEXTERNEOK = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFichierLoc) + ClassesDAO.CopyLibrary.szCreateGUID(true);


                                            //Créer le fichier date_operation_import
                                            CreeEcritFichierDateOperationImportTxt(ref szPathDestEXTERNEOK);
                                        } // fin si

                                        //Afecter le répertoire destination en fonction de la catégorie 
                                        szPathWriteConfigLoc = szPathDestEXTERNEOK;
                                        break;
                                    default:
                                        break;
                                }//fin select 

                                // A row whose name is exactly '_estamp_' is left where it is.
                                // Every other file is copied and then deleted, and a failure on
                                // either call ends the whole pass through the catch.
                                if (szNomFichierLoc != "_estamp_")
                                {
                                    // The destination is the category folder held in
                                    // szPathWriteConfigLoc.
                                    szPathFileNameDestLoc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathWriteConfigLoc) + szNomFichierLoc;
                                    szPathFileNameOrigLoc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFichierLoc) + szNomFichierLoc;

                                    // FileCopy runs before Kill, so a failed copy leaves the
                                    // source file in place.
                                    FileSystem.FileCopy(szPathFileNameOrigLoc, szPathFileNameDestLoc);

                                    // SUPPRESSION DU FICHIER 
                                    FileSystem.Kill(szPathFileNameOrigLoc);
                                } // fin si


                                // Afficher l'avancement
                                iIncCptLoc++;
                                // Progress is refreshed every 101 rows, because the counter resets
                                // only after going past 100.
                                if (iIncCptLoc > 100)
                                {
                                    iIncCptLoc = 0;
                                    szMessage = szMess01 + "\r\n" + szNomFichierLoc;
                                    ArgumentsDAO.AffCompteurInFrmMain01(szMessage);
                                } // fin si

                                strImportDataAppliCoalaArg.strLstWithTempFileListe.rcdOrigTie.MoveNext();
                            }
                            else
                            {
                                bExitLoopLoc = true;
                            } // fin si eof
                        } // fin boucler sur les lignes


                    }
                    // The list recordset is closed here; the caller closes the base afterwards.
                    CloseRecordSetTempFileListe(ref strImportDataAppliCoalaArg.strArg, ref strImportDataAppliCoalaArg.strLstWithTempFileListe);

                // fin ouverture du recordset
                //***********************************************************************
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SuppressionFilesInTempFileListe");
            }
        }

        /// <summary>
        /// Entry point of the import. Nothing happens when the root path from GetPathCoalaRacineFrm
        /// is empty. Otherwise the following steps run in this order: open the base, clear the temp
        /// production data for the BULI code, list the three source folders, read the files, run
        /// the stored procedures, move the files and close the base. Only strArg is taken from
        /// strMouliArg.
        /// </summary>
        public void LancerImportCompteursBULISalaries(ref StruMouli strMouliArg)
        {
            // Déclaration des variables locales
            StruImportDataAppliCoala strImportDataAppliCoalaLoc = new StruImportDataAppliCoala(ArgumentsDAO, ClassesDAO);
            strImportDataAppliCoalaLoc.Initialize();
            strImportDataAppliCoalaLoc.strArg = strMouliArg.strArg;

            string szFolderOrigLoc = this.ClassesDAO.CopyLibrary.szNullVide(strImportDataAppliCoalaLoc.strArg.GetPathCoalaRacineFrm());
            if (Strings.Len(szFolderOrigLoc) > 0)
            {
                string szWinTitleLoc;
                string szPathBULOrigLoc;
                string szPathLIOrigLoc;
                string szPathEXTERNEOrigLoc;

                // The window title and controls are changed only when CanFrmMain01BeDisplayed
                // allows it; the progress messages below are sent either way.
                if (ArgumentsDAO.CanFrmMain01BeDisplayed())
                {
                    ArgumentsDAO.CacherControlesFrmMain01();
                    szWinTitleLoc = "Mise à jour des bulletins et lignes comptables";
                    ArgumentsDAO.SetTitleInFrmMain01(szWinTitleLoc);
                }
                // Calculer le chemin d'accès au fichier

                szPathBULOrigLoc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szFolderOrigLoc) + "local\\bases\\majgi\\bulletins";
                szPathLIOrigLoc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szFolderOrigLoc) + "local\\bases\\majgi\\lignes";
                szPathEXTERNEOrigLoc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szFolderOrigLoc) + "local\\bases\\majgi\\salaries";

                string szMessage = "Suppression du contenu des tables temporaires";
                ArgumentsDAO.AffCompteurInFrmMain01(szMessage);

                // The base must be open before the temp tables are cleared and the destination
                // recordset is prepared; CloseBaseSqlServerADO at the end closes it through
                // strTbaSql.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImportDataAppliCoalaLoc.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

                ClassesDAO.SupprTablesTemp01.SupprTempProd(strImportDataAppliCoalaLoc.strArg, strImportDataAppliCoalaLoc.strArg.strArgConst.vszCodeApplicationBULIFrm);
                
                // strRcdDestPrt is prepared here and stays in use through
                // LireContenuTempFileListe, where each parsed line is added to it, until
                // CloseRecordSetRcdDest after that pass.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strImportDataAppliCoalaLoc.strRcdDestPrt, strImportDataAppliCoalaLoc.strArg);
                // Resetting the counter makes the first prt row number 1 and lets the later
                // transfer test tell whether anything was loaded.
                strImportDataAppliCoalaLoc.lNoEnregTempProd = 0;

                //ChargerListFilesInTempFileListe:
                strImportDataAppliCoalaLoc.strLstWithTempFileListe.bTieFichierLuClauseWhere = false;
                // bSupprContenuTableAvant is true only for the first of the three scans (BU) and
                // false for LI and EXTERNE, so whatever the scan does with it happens once per
                // run.
                strImportDataAppliCoalaLoc.strLstWithTempFileListe.bSupprContenuTableAvant = true;
                strImportDataAppliCoalaLoc.szPathOrig = szPathBULOrigLoc;
                strImportDataAppliCoalaLoc.szCategorieBULISalaries = "BU";
                // The marker is the text searched for in each file name to split off the folder
                // code for the files of this folder.
                strImportDataAppliCoalaLoc.szPartOfFileNameBULISalaries = ".paye.";
                strImportDataAppliCoalaLoc.szCodeProduitBULISalaries = "Info";
                ChargerListFilesInTempFileListe(ref strImportDataAppliCoalaLoc);

                strImportDataAppliCoalaLoc.strLstWithTempFileListe.bSupprContenuTableAvant = false;
                strImportDataAppliCoalaLoc.szPathOrig = szPathLIOrigLoc;
                strImportDataAppliCoalaLoc.szCategorieBULISalaries = "LI";
                strImportDataAppliCoalaLoc.szPartOfFileNameBULISalaries = ".compta.";
                strImportDataAppliCoalaLoc.szCodeProduitBULISalaries = "Info";
                ChargerListFilesInTempFileListe(ref strImportDataAppliCoalaLoc);

                strImportDataAppliCoalaLoc.strLstWithTempFileListe.bSupprContenuTableAvant = false;
                strImportDataAppliCoalaLoc.szPathOrig = szPathEXTERNEOrigLoc;
                strImportDataAppliCoalaLoc.szCategorieBULISalaries = "EXTERNE";
                strImportDataAppliCoalaLoc.szPartOfFileNameBULISalaries = ".salaries.";
                // EXTERNE uses the product code Salaries, while BU and LI both use Info.
                strImportDataAppliCoalaLoc.szCodeProduitBULISalaries = "Salaries";
                ChargerListFilesInTempFileListe(ref strImportDataAppliCoalaLoc);

                // Reads every listed file in one pass, using the category, marker and product
                // stored in each row rather than the EXTERNE values left in the structure.
                LireContenuTempFileListe(ref strImportDataAppliCoalaLoc);
                // The destination recordset is closed before the stored procedures run on the rows
                // written to it.
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strImportDataAppliCoalaLoc.strRcdDestPrt, strImportDataAppliCoalaLoc.strArg);

                //J'exécute les procédures stockées
                majBaseSqlWithProcStockeesBULIEXTERNE(ref strImportDataAppliCoalaLoc);

                // Files are moved only after the stored procedures; an exception that escapes an
                // earlier step leaves them in their source folders.
                SuppressionFilesInTempFileListe(ref strImportDataAppliCoalaLoc);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImportDataAppliCoalaLoc.strArg.strTbaSql);
            }
        }
    }
}
