/*
 * Drives Word through COM interop to export a document to PDF or print it. A StruDatasDevisWord
 * passed by ref carries the Word application and document objects, the flags that record whether
 * each is open, the file paths and the error state. Each public Word operation first closes any
 * document and Word instance still marked open, starts a fresh hidden Word, does its work only
 * while the error state reports success, and closes both again in a finally block. Exceptions are
 * caught and passed to DevisWord02's error log. The PDF and print paths also copy the message into
 * szErreurInConversionPdf, so TestAndOpenFilePdfWithStruDatasDevisWord can either show it to the
 * user or open the generated PDF.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.Office.Interop.Word;
using System;

namespace BillingDAO.DevisWord
{
    public class DevisWord03
    {
        // Déclaration de variables globales.
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the error formatter and dialog/shell helpers (CopyLibraries,
        /// CopyLibrary) and the error logger (DevisWord02) that every method here calls.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public DevisWord03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Each instance creates its own helper objects from the same arguments and registry
            // instead of taking them from ClassesDAO.
            this.RazStructTables = new RazStructTables();
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Procedure AppliGedUtilisateurs01_OpenObjectApplicationWordOnStruDatasDevisWord().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        public void OpenObjectApplicationWordOnStruDatasDevisWord(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Déclaration des variables locales.
            string szErrorMessage;

            // A failure to create the Word instance, for example when COM cannot start Word, is
            // only logged. The flag then stays false, so the close methods skip Quit.
            try
            {
                // Ouverture de Word, si besoin.
                if (strDatasDevisWordArg.bOpenedApplicationWord == false)
                {
                    // Creating the Application starts a Word process. The flag is set right after
                    // so CloseObjectApplicationWordOnStruDatasDevisWord knows it must call Quit.
                    strDatasDevisWordArg.oWord = new Microsoft.Office.Interop.Word.Application();
                    strDatasDevisWordArg.bOpenedApplicationWord = true;
                    // Keeps the automation instance hidden from the user while it works on the
                    // document.
                    strDatasDevisWordArg.oWord.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The formatted message names this method. strArg and strErrConvertPdf are passed
                // by ref so the logger can update the caller's struct.
                szErrorMessage = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "OpenObjectApplicationWordOnStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorMessage, false);
            }
        }

        /// <summary>
        /// Procedure AppliGedUtilisateurs01_CloseObjectWordOnStruDatasDevisWord().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        private void CloseObjectWordOnStruDatasDevisWord(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Déclaration des variables locales.
            string szErrorMessage;

            // If Close throws, bOpenedDocumentWord stays true and the exception is only logged, so
            // a later call will try to close the same document again.
            try
            {
                // Fermeture de Word, si besoin.
                if (strDatasDevisWordArg.bOpenedDocumentWord == true)
                {
                    // The document must be closed before the application is quit. Callers always
                    // call this method first, then CloseObjectApplicationWordOnStruDatasDevisWord.
                    strDatasDevisWordArg.oDoc.Close();
                    // Resetting the flag makes a second call a no-op, which lets the same pair of
                    // close calls run both before and after the work.
                    strDatasDevisWordArg.bOpenedDocumentWord = false;
                }
            }
            catch (Exception ex)
            {
                //  Ecriture du message d'erreur et arrêt.
                szErrorMessage = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "CloseObjectWordOnStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorMessage, false);
            }
        }

        /// <summary>
        /// Procedure AppliGedUtilisateurs01_CloseObjectApplicationWordOnStruDatasDevisWord().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        private void CloseObjectApplicationWordOnStruDatasDevisWord(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Déclaration des variables locales.
            string szErrorMessage;

            try
            {
                // Fermeture de l'application Word, si besoin.
                if (strDatasDevisWordArg.bOpenedApplicationWord == true)
                {
                    // The argument is SaveChanges = false, so Word exits without saving or
                    // prompting for any document still open.
                    strDatasDevisWordArg.oWord.Quit(false);
                    // Cleared so the finally block's second close call does not call Quit on a
                    // Word instance that has already ended.
                    strDatasDevisWordArg.bOpenedApplicationWord = false;
                }
            }
            catch (Exception ex)
            {
                szErrorMessage = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "CloseObjectApplicationWordOnStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorMessage, false);
            }
        }

        /// <summary>
        /// Function DevisWord03_bRechIfPrinterPDFCreatorInstalled().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        private bool bRechIfPrinterPDFCreatorInstalled(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Stays false when no printer matches. A match sets it true, and the loop still visits
            // the remaining printers.
            bool bRechIfPrinterPDFCreatorInstalledReturn = false;

            // Vérification si l'imprimante propre à PDFCreator est installée ou pas.
            foreach (var printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                // InstalledPrinters yields printer names as strings. The == comparison is ordinal
                // and case-sensitive, so the configured name must match exactly.
                if (((string)printer) == strDatasDevisWordArg.szNamePrinterPDFCreator)
                {
                    bRechIfPrinterPDFCreatorInstalledReturn = true;
                }
            }

            return bRechIfPrinterPDFCreatorInstalledReturn;
        }

        /// <summary>
        /// Function DevisWord03_GenererPDFWithPDFCreator().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        public void GenererPDFWithPDFCreator(ref StruDatasDevisWord strDatasDevisWordArg)
        {
        }

        /// <summary>
        /// Function DevisWord03_GenererPDFWithMicrosoftWord2010().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        public void GenererPDFWithMicrosoftWord2010(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Closing first releases any document or Word instance left in the struct by an
            // earlier call, so each export starts from a fresh hidden Word.
            try
            {
                // Fermeture des objets MS Word.
                CloseObjectWordOnStruDatasDevisWord(ref strDatasDevisWordArg);
                CloseObjectApplicationWordOnStruDatasDevisWord(ref strDatasDevisWordArg);

                // Ouverture de l'objet Word.
                OpenObjectApplicationWordOnStruDatasDevisWord(ref strDatasDevisWordArg);
                // The export runs only while the shared error state reports success. It then
                // writes the whole document as a standard PDF (UseISO19005_1 false, so not PDF/A)
                // to szPathFileNameDocumentPdfDevisPresentation. It adds no bookmarks, bitmaps
                // fonts it cannot embed, and does not open the result. From/To are ignored because
                // the range is wdExportAllDocument.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Chargement du fichier docx dans l'objet Word.
                    Object szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord = strDatasDevisWordArg.szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord;
                    // The path is passed as an Object because the interop Open signature takes its
                    // file name as object. AddToRecentFiles false keeps the file off Word's recent
                    // list.
                    strDatasDevisWordArg.oWord.Documents.Open(szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord, AddToRecentFiles: false);
                    // ActiveDocument is taken as the file just opened. The flag that follows tells
                    // the close step to close it.
                    strDatasDevisWordArg.oDoc = strDatasDevisWordArg.oWord.ActiveDocument;
                    strDatasDevisWordArg.bOpenedDocumentWord = true;

                    // Export du document au format "PDF".
                    strDatasDevisWordArg.oDoc.ExportAsFixedFormat(strDatasDevisWordArg.szPathFileNameDocumentPdfDevisPresentation,
                                                                ExportFormat: WdExportFormat.wdExportFormatPDF,
                                                                OpenAfterExport: false,
                                                                OptimizeFor: WdExportOptimizeFor.wdExportOptimizeForPrint,
                                                                Range: WdExportRange.wdExportAllDocument, From: 1, To: 1, Item: WdExportItem.wdExportDocumentContent,
                                                                IncludeDocProps: false, KeepIRM: true, CreateBookmarks: WdExportCreateBookmarks.wdExportCreateNoBookmarks,
                                                                DocStructureTags: true, BitmapMissingFonts: true, UseISO19005_1: false);
                }
            }
            catch (Exception ex)
            {
                string szErrorMessage = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "GenererPDFWithMicrosoftWord2010");
                // Stored in the struct so TestAndOpenFilePdfWithStruDatasDevisWord can show this
                // message in its failure dialog.
                strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf = szErrorMessage;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorMessage, false);
            }
            finally
            {
                // Fermeture des objets MS Word.
                CloseObjectWordOnStruDatasDevisWord(ref strDatasDevisWordArg);
                // Runs whether the export succeeded or failed, so no hidden Word process is left
                // running after this method returns.
                CloseObjectApplicationWordOnStruDatasDevisWord(ref strDatasDevisWordArg);
            }
        }

        /// <summary>
        /// Procedure DevisWord03_ImprimerDocxWithMicrosoftWord2010().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        public void ImprimerDocxWithMicrosoftWord2010(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            try
            {
                // Fermeture des objets MS Word.
                CloseObjectWordOnStruDatasDevisWord(ref strDatasDevisWordArg);
                // As for the PDF export, any document or Word instance left open is released
                // before a new hidden Word is started.
                CloseObjectApplicationWordOnStruDatasDevisWord(ref strDatasDevisWordArg);

                // Ouverture de l'objet Word.
                OpenObjectApplicationWordOnStruDatasDevisWord(ref strDatasDevisWordArg);
                // Printing runs only while the error state reports success. PrintOut then sends
                // the whole document once to Word's current printer in the foreground (Background
                // false), and a one-second sleep follows before the finally block quits Word.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Chargement du fichier docx dans l'objet Word.
                    Object szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord = strDatasDevisWordArg.szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord;
                    strDatasDevisWordArg.oWord.Documents.Open(szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord, AddToRecentFiles: false);
                    strDatasDevisWordArg.oDoc = strDatasDevisWordArg.oWord.ActiveDocument;
                    // Setting the flag ensures the finally block closes this document before
                    // quitting Word.
                    strDatasDevisWordArg.bOpenedDocumentWord = true;

                    // Impression du document par Word avec une impression à la page, donc avec les arguments :
                    //
                    //  Background = False
                    //  Append = missing
                    //  Range = WdPrintOutRange.wdPrintAllDocument
                    //  OutputFileName = missing
                    //  From = missing
                    //  To = missing
                    //  Item = WdPrintOutItem.wdPrintDocumentContent
                    //  Copies = 1
                    //  Pages = missing
                    //  PageType = missing
                    //  PrintToFile = missing
                    //  Collate = missing
                    //  ActivePrinterMacGX = missing
                    //  ManualDuplexPrint = missing
                    strDatasDevisWordArg.oDoc.PrintOut(Background: false, Range: WdPrintOutRange.wdPrintAllDocument, Item: WdPrintOutItem.wdPrintDocumentContent, Copies: 1);

                    // Petite attente pour être certain que le fichier a bien été imprimé...
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                string szErrorMessage = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "ImprimerDocxWithMicrosoftWord2010");
                // Printing failures use the same error field as PDF conversion, so the caller
                // reads a single message in either case.
                strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf = szErrorMessage;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorMessage, false);
            }
            finally
            {
                // Fermeture des objets MS Word.
                CloseObjectWordOnStruDatasDevisWord(ref strDatasDevisWordArg);
                // Always runs, so Word is quit even when opening or printing throws.
                CloseObjectApplicationWordOnStruDatasDevisWord(ref strDatasDevisWordArg);
            }
        }

        /// <summary>
        /// Procedure DevisWord03_TestAndOpenFilePdfWithStruDatasDevisWord().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        /// <param name="szPathFileNamePdfArg"></param>
        public void TestAndOpenFilePdfWithStruDatasDevisWord(ref StruDatasDevisWord strDatasDevisWordArg, string szPathFileNamePdfArg)
        {
            // Déclaration des variables locales.
            string szMessage;

            // When bOk is true, the PDF path goes through szRenvCommandeBatExeWithGuillemets, and
            // ShellProcessusExecute then launches the result.
            try
            {
                // Gestion éventuelle de l'erreur sur la transformation du Docx en Pdf.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == false)
                {
                    // The failure dialog lists the conversion error and then szErrorInFunction,
                    // each on its own line.
                    szMessage = "Le fichier PDF n'a pu être généré.\r\n";
                    szMessage += "Description de l'erreur :\r\n";
                    szMessage += strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf + "\r\n";
                    szMessage += strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction + "\r\n";

                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Application de facturation");
                }
                else
                {
                    // Réception puis ouverture du fichier Pdf à l'aide du client Pdf associé au poste courant.
                    ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNamePdfArg));
                }
            }
            catch (Exception ex)
            {
                // A failure to show the dialog or to launch the PDF is only logged, and no new
                // message is shown to the user.
                szMessage = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "TestAndOpenFilePdfWithStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessage, false);
            }
        }
    }
}
