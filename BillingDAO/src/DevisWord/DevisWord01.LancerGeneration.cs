/*
 * Builds a quote presentation as one PDF from Word templates and records the outcome for the
 * current user and application code. The public entry point fills a StruDatasDevisWord and passes
 * it by ref to each step. The steps are: clear the temp file list and error table, read the header
 * data, and loop over the filière's documents. Each document is filled, saved, converted to PDF
 * and added as a tie* row. Those rows are read back in tieNoEnreg order and copied or merged into
 * the return PDF, then a flag in NumAutoUser records strErrConvertPdf.bOk. Every step after the
 * setup is gated on strErrConvertPdf.bOk, which must be set to true before the loop, and failures
 * are written through EcrireLigneInErreursDevisLMLog.
 */
using ADODB;
using CalneLia.BillingCore.Database;
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Runtime;
using System.Runtime.CompilerServices;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.DevisWord
{
    public partial class DevisWord01
    {

        #region "DevisWord01 / SetFlagNauDevisPresentationImpressionOK"
        //########################################################################
        //##
        //##   DevisWord01 / SetFlagNauDevisPresentationImpressionOK
        //##
        //########################################################################

        private void SetFlagNauDevisPresentationImpressionOK(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Opens its own connection instead of relying on the caller's, because the main entry
            // point may already have closed the base at bCloseDataBaseArg before calling this.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            string szQueryUpdate = "Update NumAutoUser Set nauDevisPresentationImpressionOK = ";
            // The flag column receives the integer form of strErrConvertPdf.bOk, so the
            // NumAutoUser row shows whether the whole run ended without a logged failure.
            szQueryUpdate = szQueryUpdate + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(strDatasDevisWordArg.strErrConvertPdf.bOk), false);
            szQueryUpdate = szQueryUpdate + Strings.Space(1) + "Where" + Strings.Space(1) + "nauUser = ";
            // The Where clause matches both the current user id and the application code; if no
            // NumAutoUser row matches, the update changes nothing and raises no error here.
            szQueryUpdate = szQueryUpdate + this.ClassesDAO.Library.szRenvChaineSQL(strDatasDevisWordArg.strArg.GetUserIdCoalaFrm(), false);
            szQueryUpdate = szQueryUpdate + " And nauCodeApplication = ";
            szQueryUpdate = szQueryUpdate + this.ClassesDAO.Library.szRenvChaineSQL(strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation, false);
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQueryUpdate, strDatasDevisWordArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Closes the connection opened at the top, so each call opens and releases exactly one
            // connection.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);
        }

        #endregion "DevisWord01 / SetFlagNauDevisPresentationImpressionOK"

        #region "DevisWord01 / AddOneEnregInErreurWithStruDatasDevisWord"
        //########################################################################
        //##
        //##   DevisWord01 / AddOneEnregInErreurWithStruDatasDevisWord
        //##
        //########################################################################

        private void AddOneEnregInErreurWithStruDatasDevisWord(ref StruDatasDevisWord strDatasDevisWordArg, string szMessArg, bool bErreurArg, bool bOpenCloseDatabaseArg)
        {
            // Callers that already hold an open connection pass false, so the insert reuses it and
            // the connection is not closed under them afterwards.
            if (bOpenCloseDatabaseArg)
            {
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            }

            string szMess;
            // When bErreurArg is true the message is stored unchanged; when it is false, "Erreur "
            // is placed in front of it.
            if (bErreurArg)
            {
                szMess = szMessArg;
            }
            else
            {
                szMess = "Erreur" + Strings.Space(1) + szMessArg;
            }

            // The folder suffix is added only when the folder record number is non-zero. For
            // example, "Erreur Modèle absent" becomes "Erreur Modèle absent\r\nDossier : NAME /
            // CODE"; a run with no folder loaded gets no folder line.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strTablesMission.strDosDossier.vlDosNoEnreg) != 0)
            {
                szMess = szMess + "\r\nDossier : " + strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosNomDossier;
                szMess = szMess + Strings.Space(1) + "/" + Strings.Space(1);
                szMess = szMess + strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier;
            }


            // The error row is stored under szCodeApplicationForEditionDevisPresentation, the same
            // code the main entry point passes to SupprTableErreur when a run starts.
            this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation, szMess);

            if (bOpenCloseDatabaseArg)
            {
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);
            }

        }

        #endregion "DevisWord01 / AddOneEnregInErreurWithStruDatasDevisWord"


        #region "DevisWord01 / CopyOneFilePdfDevisToFichierRetourPdf"
        //########################################################################
        //##
        //##   DevisWord01 / CopyOneFilePdfDevisToFichierRetourPdf
        //##
        //########################################################################

        private void CopyOneFilePdfDevisToFichierRetourPdf(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szOut;
            try
            {
                // The folder of the return path is created before copying, so the copy does not
                // fail only because the target directory is missing.
                string szPath = this.ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.szPathFileNamePdfForRetour);
                this.ClassesDAO.CopyLibraries.CreerRepertoire(szPath);

                // Used only when the file list held a single PDF: szPathFileNamePdf then holds
                // that file's full path, built in the list loop, and it is copied to the return
                // name. The name of the function being run is passed along so a copy failure can
                // be reported against it.
                if (this.ClassesDAO.CopyLibraries.bCopyFileWithFSO(strDatasDevisWordArg.szPathFileNamePdf, strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.szPathFileNamePdfForRetour, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction) == false)
                {
                    // A failed copy is logged with a null exception, because bCopyFileWithFSO
                    // reports failure through its return value rather than by throwing.
                    this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction, true);
                }
            }
            catch (Exception e)
            {
                // Any exception is turned into a formatted message tagged with this method's name
                // and written to the same log as a failed copy.
                szOut = this.ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(e, "CopyOneFilePdfDevisToFichierRetourPdf");
                this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(e, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szOut, true);
            } // "CopyOneFilePdfDevisToFichierRetourPdf"
        }

        #endregion "DevisWord01 / CopyOneFilePdfDevisToFichierRetourPdf"


        #region "DevisWord01 / ConcatFilesPdfDevisToFichierRetourPdf"
        //########################################################################
        //##
        //##   DevisWord01 / ConcatFilesPdfDevisToFichierRetourPdf
        //##
        //########################################################################

        private void ConcatFilesPdfDevisToFichierRetourPdf(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szOut;
            string szMess;
            string szArgument;
            string szPathFileNamePdfUpdateDocProperties;
            // This object is created only to locate and run the PdfTools executable; it receives
            // the ODBC copy settings from ArgumentsDAO.
            ExportDossierCoala01 xlsExportDossierCoala01 = new ExportDossierCoala01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            try
            {
                // szListePathFileNamePdf already starts with a space before each entry. With files
                // A and B, the argument is "concat", a space, wrapped A, a space, wrapped B, then
                // " --output=" and the wrapped return path.
                szArgument = "concat" + strDatasDevisWordArg.szListePathFileNamePdf;
                szArgument = szArgument + Strings.Space(1) + "--output=";
                szArgument = szArgument + this.ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.szPathFileNamePdfForRetour);

                // Gets the path of the PdfTools executable that is run with the argument string
                // built above.
                szOut = xlsExportDossierCoala01.szRenvPathFileNameForPdfToolsExe(true);


                xlsExportDossierCoala01.ExecuterPdfToolsExe(szOut, szArgument);

                // Success of the merge is judged only by whether the output file exists
                // afterwards, not by any result from ExecuterPdfToolsExe. This works because the
                // caller deletes the old return file before building the list.
                if (this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.szPathFileNamePdfForRetour, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == false)
                {
                    // The message names the missing output file and replaces "Erreur" as the label
                    // passed to the log.
                    szMess = "Problème lors de la concatenation des fichiers PDF. ";
                    szMess = szMess + "Le fichier " + this.ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.szPathFileNamePdfForRetour);
                    szMess = szMess + " n'existe pas.";
                    this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, szMess, strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction, true);
                }

                // The extra copy is made only when the run is still OK and
                // viDfeDocPdfConcatCreationFile is set. strDfe holds the state row of the last
                // document read in the edit loop, so its settings decide this copy.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strDfe.viDfeDocPdfConcatCreationFile) == true))
                {
                    // The destination folder is created before the file name inside it is built
                    // and used.
                    this.ClassesDAO.CopyLibraries.CreerRepertoire(strDatasDevisWordArg.szPathDestinationPdfOrDoc);
                    string szPathDocXmlForCliFou;
                    // The file name comes from the folder code plus the extension, prefix and
                    // record-number settings of strDfe, with ".pdf" appended after
                    // szRenvFileNameForDevisPresentation returns.
                    szPathDocXmlForCliFou = szRenvFileNameForDevisPresentation(ref strDatasDevisWordArg, strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier, strDatasDevisWordArg.strDfe.vszDfeDocPdfConcatExtensionInFileName, strDatasDevisWordArg.strDfe.vszDfeDocPdfConcatPrefixeInFileName, strDatasDevisWordArg.strDfe.viDfeDocPdfConcatNoEnregDllInFileName) + ".pdf";
                    // The destination folder and file name are joined with szRajouteAntiBarre,
                    // giving the full target path that is deleted and then written.
                    szPathFileNamePdfUpdateDocProperties = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(strDatasDevisWordArg.szPathDestinationPdfOrDoc) + szPathDocXmlForCliFou;
                    this.ClassesDAO.CopyLibraries.DetruireFichier(szPathFileNamePdfUpdateDocProperties);

                    // The merged return file is copied to the destination folder under the name
                    // computed just above, and DetruireFichier clears that same file first.
                    if (this.ClassesDAO.CopyLibraries.bCopyFileWithFSO(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.szPathFileNamePdfForRetour, szPathFileNamePdfUpdateDocProperties, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction) == false)
                    {
                        // A failed copy is logged under the name of the function being run, the
                        // same way as in the single-file copy.
                        this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction, true);
                    }
                }

            }
            catch (Exception e)
            {
                // Exceptions from the merge or the copy are logged under this method's name, and
                // the method returns normally to its caller.
                szMess = this.ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(e, "ConcatFilesPdfDevisToFichierRetourPdf");
                this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(e, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, true);
            }
        } // "ConcatFilesPdfDevisToFichierRetourPdf"

        #endregion "DevisWord01 / ConcatFilesPdfDevisToFichierRetourPdf"


        #region "DevisWord01 / CopyFilePdfDevisToFichierRetourPdf"
        //########################################################################
        //##
        //##   DevisWord01 / CopyFilePdfDevisToFichierRetourPdf
        //##
        //########################################################################

        private void CopyFilePdfDevisToFichierRetourPdf(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szQuery;
            bool bEOFEnreg;
            string szMess = "";
            try
            {
                // Deletes the previous return file first, so a file left from an earlier run
                // cannot pass the existence check made after merging.
                this.ClassesDAO.CopyLibraries.DetruireFichier(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.szPathFileNamePdfForRetour);

                // Lists the tie* rows for this application code. Ordering by tieNoEnreg keeps the
                // order in which the edit loop numbered the PDFs, which is also the order of the
                // merged pages.
                szQuery = this.ClassesDAO.RenvQryTablesTempo01.szRenvQryTempFileListe(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation);
                szQuery = szQuery + " Order By tieNoEnreg";
                // The list is opened into rcdOrigTie, which the struct carries; it is closed at
                // the end of this method.
                this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasDevisWordArg.rcdOrigTie, szQuery, strDatasDevisWordArg.strArg);
                // With no rows, nothing is copied or merged and the return file stays deleted; the
                // recordset is still closed below.
                if (strDatasDevisWordArg.rcdOrigTie.RecordCount > 0)
                {
                    bEOFEnreg = false;

                    int iCount = 0;

                    // Both path fields are cleared so nothing from a previous call leaks into the
                    // list or the single-file copy.
                    strDatasDevisWordArg.szListePathFileNamePdf = "";
                    strDatasDevisWordArg.szPathFileNamePdf = "";
                    strDatasDevisWordArg.rcdOrigTie.MoveFirst();
                    // The loop stops at the end of the rows or as soon as strErrConvertPdf.bOk
                    // turns false.
                    while ((bEOFEnreg == false) && (strDatasDevisWordArg.strErrConvertPdf.bOk))
                    {
                        if (strDatasDevisWordArg.rcdOrigTie.EOF == false)
                        {
                            // The full path is the folder column plus a backslash from
                            // szRajouteAntiBarre plus the file-name column, the reverse of how the
                            // edit loop split the PDF path when storing it.
                            strDatasDevisWordArg.szPathFileNamePdf = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasDevisWordArg.rcdOrigTie, "tiePathFichier");
                            strDatasDevisWordArg.szPathFileNamePdf = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(strDatasDevisWordArg.szPathFileNamePdf);
                            strDatasDevisWordArg.szPathFileNamePdf = strDatasDevisWordArg.szPathFileNamePdf + this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasDevisWordArg.rcdOrigTie, "tieNomFichier");

                            // A space goes before every entry, so the list always begins with a
                            // space and can follow "concat" directly in the PdfTools argument.
                            strDatasDevisWordArg.szListePathFileNamePdf = strDatasDevisWordArg.szListePathFileNamePdf + Strings.Space(1);
                            strDatasDevisWordArg.szListePathFileNamePdf = strDatasDevisWordArg.szListePathFileNamePdf + this.ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(strDatasDevisWordArg.szPathFileNamePdf);

                            // iCount counts the files actually added to the list and decides
                            // between a plain copy and a merge below.
                            iCount++;

                            // Moves to the next row only after the current row's path has been
                            // added to the list and counted.
                            strDatasDevisWordArg.rcdOrigTie.MoveNext();
                        }
                        else
                        {
                            // Reaching EOF ends the loop through this flag rather than through a
                            // break.
                            bEOFEnreg = true;
                        }
                    }

                    // Only the merge branch can also copy the result into the destination folder;
                    // the single-file branch only writes the return file. If the loop added no
                    // file, iCount stays 0 and the merge branch runs with an empty list.
                    if (iCount == 1)
                    {
                        //Cas d'un seul fichier PDF à concater : copier le seul fichier en le rennomant au 
                        //nom du fichier de Devis de Filière détaillé = fichier de sortie
                        CopyOneFilePdfDevisToFichierRetourPdf(ref strDatasDevisWordArg);

                    }
                    else
                    {
                        //Plusieurs fichiers PDF à concater : Exécuter le programme PdfTools.exe pour concater en un seul fichier PDF
                        // = fichier de sortie du nom du fichier de Devis de Filière détaillé
                        ConcatFilesPdfDevisToFichierRetourPdf(ref strDatasDevisWordArg);
                    }
                }
                // Runs whether or not any rows were found, but an exception thrown earlier skips
                // it.
                strDatasDevisWordArg.rcdOrigTie.Close();

            }
            catch (Exception e)
            {
                // Any exception is turned into a message tagged with this method's name and
                // written to the log.
                szMess = this.ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(e, "CopyFilePdfDevisToFichierRetourPdf");
                this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(e, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, true);
            } // "CopyFilePdfDevisToFichierRetourPdf"
        }

        #endregion "DevisWord01 / CopyFilePdfDevisToFichierRetourPdf"


        #region "DevisWord01 / EditeDocumentsWordForDevisOrLMBoucle"
        //########################################################################
        //##
        //##   DevisWord01 / EditeDocumentsWordForDevisOrLMBoucle
        //##
        //########################################################################

        private void EditeDocumentsWordForDevisOrLMBoucle(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szOut;
            string szQuery;
            // Local recordset for the document list; it is closed after the loop.
            ADODB.Recordset rstLoc = new ADODB.RecordsetClass();
            try
            {
                // Each filière document is joined to its state row (Dfe01) and, through that
                // state's product number, to the ProduitTer row whose flags choose which edition
                // type the document belongs to.
                szQuery = "Select * From DevisDocumentFiliere As Def01 ";
                szQuery = szQuery + " Inner Join DevisFiliereEtatDevis As Dfe01 On (Dfe01.dfeNoEnreg = Def01.defNoEnregDfe) ";
                szQuery = szQuery + " Inner Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Dfe01.dfeNoEnregPrdEtatDevisNam) ";

                // With the temp-table option, the inner join keeps only documents that have a
                // TempDevisDocumentFiliere row. Further conditions on that table are added after
                // the edition-type filter.
                if (strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.bUtiliserTempDevisDocumentFiliereForImpr == true)
                {
                    //Utiliser la table temp TempDevisDocumentFiliere : tddDefEditionDocument = True
                    szQuery = szQuery + " Inner Join TempDevisDocumentFiliere As Tdd01 On (Tdd01.tddNoEnregDef = Def01.defNoEnreg) ";
                }
                // Restricts the documents to the filière product number held in strDdl.
                szQuery = szQuery + " Where Dfe01.dfeNoEnregPrdFiliereNam = ";
                szQuery = szQuery + this.ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDdl.vlDdlNoEnregPrdFiliereNam, false);

                // Each known edition type adds one product flag condition; any other value adds
                // none, so every document of the filière is selected.
                switch (strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.szTypeEditionDevisOrLettreMission)
                {
                    case "DevisProjet":
                        // AjoutAndSqlWhereFrm is called before each extra condition so it joins
                        // the Where already started above.
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQuery);
                        szQuery = szQuery + " IsNull(Pte01.pteEtatDevisProjet, 0) = ";
                        szQuery = szQuery + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                    case "DevisPresentation":
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQuery);
                        szQuery = szQuery + " IsNull(Pte01.pteEtatDevisPresentation, 0) = ";
                        szQuery = szQuery + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                    case "LettreMission":
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQuery);
                        szQuery = szQuery + " IsNull(Pte01.pteEtatDevisLettreMission, 0) = ";
                        szQuery = szQuery + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                }

                if (strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.bUtiliserTempDevisDocumentFiliereForImpr == true)
                {
                    //Utiliser la table temp TempDevisDocumentFiliere : tddDefEditionDocument = True
                    this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQuery);
                    // Limits the temp rows with the clause built for this user context, table
                    // alias and application code.
                    szQuery = szQuery + this.ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempDevisDocumentFiliere(strDatasDevisWordArg.strArg, "Tdd01", strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation, false);

                    this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQuery);
                    // Keeps only temp rows whose tddDefEditionDocument is true, with null treated
                    // as 0.
                    szQuery = szQuery + " IsNull(Tdd01.tddDefEditionDocument, 0) = ";
                    szQuery = szQuery + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                }

                // The ordering number, then the template name, decides the document order;
                // lNoEnregTie follows it, and so does the merged PDF.
                szQuery = szQuery + " Order By Def01.defNumeroOrdreDocument, Def01.defNameDocumentWordModele";
                // Opens the document query on the connection held in strArg.
                this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstLoc, szQuery, strDatasDevisWordArg.strArg);
                // An empty result is logged as an error, and the run's later steps depend on how
                // that log call leaves bOk.
                if (rstLoc.RecordCount > 0)
                {
                    rstLoc.MoveFirst();
                    bool bEOFEnreg = false;

                    // The loop runs while rows remain and stops at the next row check once bOk
                    // turns false.
                    while ((bEOFEnreg == false) && (strDatasDevisWordArg.strErrConvertPdf.bOk))
                    {
                        if (rstLoc.EOF == false)
                        {
                            // strDef and strDfe are overwritten for every row, so after the loop
                            // they describe the last document processed. The merge step reads
                            // strDfe in that state.
                            this.ClassesDAO.RensStructTables.RensStruTableDevisDocumentFiliere(rstLoc, strDatasDevisWordArg.strDef);
                            this.ClassesDAO.RensStructTables.RensStruTableDevisFiliereEtatDevis(rstLoc, strDatasDevisWordArg.strDfe);
                            // Cleared so that a failure in the steps below cannot leave the
                            // previous document's path in place.
                            strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation = "";

                            if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                            {
                                // The template search, destination naming, data filling and save
                                // run in this order, each only if all earlier steps kept bOk true.
                                RechNomDocumentDotOrigineForDevisPresentation(ref strDatasDevisWordArg);
                            }

                            if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                            {
                                RechNomDocumentDocDestinationForDevisPresentation(ref strDatasDevisWordArg);
                            }

                            if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                            {
                                // Fills the Word document for this row once its source and
                                // destination names are set.
                                AddDatasToDocWordXmlPresentationDevis(ref strDatasDevisWordArg);
                            }

                            if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                            {
                                //Seauvegarde et fermeture du fichier Word
                                CloseDocWordXmlPresentationDevisOneElement(ref strDatasDevisWordArg);
                            }

                            //Conversion Word en pdf
                            ConvertDocWordToPdfPresentationDevis(ref strDatasDevisWordArg);

                            if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                            {
                                // lNoEnregTie starts at 0 in the entry point and goes up once per
                                // document converted without error. Three good documents get
                                // tieNoEnreg 1, 2 and 3.
                                strDatasDevisWordArg.lNoEnregTie = strDatasDevisWordArg.lNoEnregTie + 1;
                                // The new row is filled field by field and written by
                                // UpdateAfterAddNewRecordSetRcdDest; the user id and application
                                // code tie it to this run's list.
                                this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasDevisWordArg.strRcdDestTie, strDatasDevisWordArg.strArg);
                                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasDevisWordArg.strRcdDestTie.rcdDest, "tieNoPoste", strDatasDevisWordArg.strArg.GetUserIdCoalaFrm());
                                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasDevisWordArg.strRcdDestTie.rcdDest, "tieCodeApplication", strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation);
                                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasDevisWordArg.strRcdDestTie.rcdDest, "tieNoEnreg", strDatasDevisWordArg.lNoEnregTie);
                                // The PDF's file name and folder are stored in separate columns
                                // and joined again when the list is read back for copying.
                                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasDevisWordArg.strRcdDestTie.rcdDest, "tieNomFichier", this.ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(strDatasDevisWordArg.szPathFileNameDocumentPdfDevisPresentation));
                                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasDevisWordArg.strRcdDestTie.rcdDest, "tiePathFichier", this.ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(strDatasDevisWordArg.szPathFileNameDocumentPdfDevisPresentation));
                                this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasDevisWordArg.strRcdDestTie, strDatasDevisWordArg.strArg);
                            }

                            // Moves on even after a failure; the loop test then ends the loop
                            // because bOk is false.
                            rstLoc.MoveNext();
                        }
                        else
                        {
                            bEOFEnreg = true;
                        }
                    }

                }
                else
                {
                    // The message names the DevisDocumentFiliere table, where the filière's
                    // documents are expected.
                    szOut = "Aucun document .Docx n'a été annexé à la Filière de présentation du devis (table DevisDocumentFiliere).";
                    this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szOut, true);
                }
                // Reached after both branches; an exception thrown earlier skips it.
                rstLoc.Close();


            }
            catch (Exception e)
            {
                // Any exception is turned into a message tagged with this method's name and
                // written to the log.
                szOut = this.ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(e, "EditeDocumentsWordForDevisOrLMBoucle");
                this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(e, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szOut, true);
            } //EditeDocumentsWordForDevisOrLMBoucle
        }

        #endregion "DevisWord01 / EditeDocumentsWordForDevisOrLMBoucle"



        #region "DevisWord01 / LancerGenererDevisPresentationWithWordAndStruDatasDevisWord"
        //########################################################################
        //##
        //##   DevisWord01 / LancerGenererDevisPresentationWithWordAndStruDatasDevisWord
        //##
        //########################################################################

        public void LancerGenererDevisPresentationWithWordAndStruDatasDevisWord(ref StruDatasDevisWord strDatasDevisWordArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            string szMess;

            try
            {
                // Callers that already hold an open connection pass false so the run reuses it.
                if (bOpenDataBaseArg)
                {
                    this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                }

                // Resets the counter that numbers the tie* rows added by the edit loop.
                strDatasDevisWordArg.lNoEnregTie = 0;
                // Clears the file list for this application code so PDFs from an earlier run are
                // not merged into this one.
                this.ClassesDAO.ContenuRepertoire02.SupprimerTempFileListe(ref strDatasDevisWordArg.strArg, strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation);

                // Readies strRcdDestTie before the edit loop adds rows through it.
                this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasDevisWordArg.strRcdDestTie, strDatasDevisWordArg.strArg);

                // Clears this application code's error rows so the table only reflects the current
                // run.
                this.ClassesDAO.SupprTablesTemp01.SupprTableErreur(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation);

                // Reads whether a natural person's title goes before the full name; the call
                // passes EnumCloseDatabase.Yes.
                strDatasDevisWordArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = this.ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);

                // The error log goes to the local temporary-files folder from the ini settings.
                strDatasDevisWordArg.strErrConvertPdf.szPathForErreursLog = this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();
                // Must be set before any step, because every later step and loop is gated on this
                // flag.
                strDatasDevisWordArg.strErrConvertPdf.bOk = true;

                //Rechercher les données d'entête : fixes (indépendantes des modèles)
                RechDatasEnteteForDocumentPresentationWord(ref strDatasDevisWordArg);

                //Editer Word, puis convertir
                EditeDocumentsWordForDevisOrLMBoucle(ref strDatasDevisWordArg);

                // Closes the destination recordset before the copy step runs its list query over
                // the rows written by the edit loop.
                this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasDevisWordArg.strRcdDestTie, strDatasDevisWordArg.strArg);

                //Copie des fichiers PDF sur l'emplacement de retour + suppression des fichiers non PDF
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Copies or merges the listed PDFs only if every earlier step kept bOk true.
                    CopyFilePdfDevisToFichierRetourPdf(ref strDatasDevisWordArg);
                }
                // Runs whether or not the copy happened, so no list rows are left over for the
                // next run.
                this.ClassesDAO.ContenuRepertoire02.SupprimerTempFileListe(ref strDatasDevisWordArg.strArg, strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation);

                if (bCloseDataBaseArg)
                {
                    // Closed here, before the flag update, which opens and closes its own
                    // connection.
                    this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);
                }
                // Runs even when bOk is false, so a failed run is recorded as such in NumAutoUser.
                SetFlagNauDevisPresentationImpressionOK(ref strDatasDevisWordArg);
                // Ends the run with FinTraitementEcrireErreurSystemeInTableErreurDevisMP after the
                // flag has been written.
                FinTraitementEcrireErreurSystemeInTableErreurDevisMP(ref strDatasDevisWordArg, true);
            }
            catch (Exception e)
            {
                // Any exception in the run is turned into a message tagged with this method's name
                // and written to the log.
                szMess = this.ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(e, "LancerGenererDevisPresentationWithWordAndStruDatasDevisWord");
                this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(e, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, true);
            }
        } // "LancerGenererDevisPresentationWithWordAndStruDatasDevisWord"

        #endregion "DevisWord01 / LancerGenererDevisPresentationWithWordAndStruDatasDevisWord"


        #region "DevisWord01 / LancerGenererDevisPresentationWithWord"
        //########################################################################
        //##
        //##   DevisWord01 / LancerGenererDevisPresentationWithWord
        //##
        //########################################################################

        public void LancerGenererDevisPresentationWithWord(StruArg strArgArg)
        {
            // The data struct is built with this instance's argument and DAO objects so its
            // helpers use the same settings.
            StruDatasDevisWord strDatasDevisWordLoc = new StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
            string szMess;

            try
            {
                // Initialize runs before RensStruFiltrePrcp01, which fills the filter from the
                // argument: edition type, return PDF path and temp-table option.
                strDatasDevisWordLoc.Initialize();
                strDatasDevisWordLoc.RensStruFiltrePrcp01(strArgArg);
                // Marks the data as the new mission-letter format before the shared generation
                // routine runs.
                strDatasDevisWordLoc.bLettreMissionNew = true;

                // Passing true twice makes the shared routine open the connection itself and close
                // it before the flag update.
                LancerGenererDevisPresentationWithWordAndStruDatasDevisWord(ref strDatasDevisWordLoc, true, true);

            }
            catch (Exception e)
            {
                // Any exception is turned into a message tagged with this method's name and
                // written to the log.
                szMess = this.ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(e, "LancerGenererDevisPresentationWithWord");
                this.ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(e, ref strDatasDevisWordLoc.strArg, ref strDatasDevisWordLoc.strErrConvertPdf, "Erreur", szMess, true);
            }
        } // "LancerGenererDevisPresentationWithWord"

        #endregion "DevisWord01 / LancerGenererDevisPresentationWithWord"
    }
}
