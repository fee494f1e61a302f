/*
 * Wraps ABCpdf document operations used by the billing code. These are: installing the license,
 * converting a file to PDF, merging several PDFs into one, and rewriting a PDF as PDF/A-1b. The
 * merge and PDF/A methods write the result to a temporary file in the target's directory, delete
 * the target, and copy the temporary file onto it. Source files that were appended are deleted.
 * Errors are reported through the shared error dialog and log from CopyLibraries instead of being
 * rethrown to the caller.
 */
using System;
using System.Linq;
using BillingDAO.ConstantsTypes;
using System.IO;
using Microsoft.VisualBasic;
using WebSupergoo.ABCpdf10.Operations;
using WebSupergoo.ABCpdf10;

namespace BillingDAO.Libraries
{
    public class PdfConverter
    {
        #region Variables de classes

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        #endregion

       /// <summary>
       /// Ce constructeur attribue les objets ArgumentsDAO et ClassesDAO.
       /// </summary>
       ///
        public PdfConverter(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }


        /// <summary>
        /// Registers the redistribution license with ABCpdf. A failure only opens the error dialog
        /// and log; nothing is returned to the caller.
        /// </summary>
        public void LanceInscriptionABCPdfv8(StruArg strArgArg)
        {
            try
            {
                WebSupergoo.ABCpdf10.XSettings.InstallRedistributionLicense("YOUR_ABCPDF_LICENSE_KEY");
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, null, null, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        public void SaveLicense()
        {
        }

        /// <summary>
        /// Reads the given file through ABCpdf and saves it under the name returned by
        /// szExtraitFileNameWithoutExtensionWithFileName plus ".pdf". It returns that PDF name, or
        /// "" when the source fails the existence and size test or when an exception occurs.
        /// szErreurArg is written only on exception.
        /// </summary>
        public string Convert(string szPathFileNameArg, ref string szErreurArg)
        {
            string functionReturnValue;
            Doc doc = new Doc();
            XReadOptions readOptions = new XReadOptions();
            try
            {
                string szFileNameAbc = null;
                szFileNameAbc = "";

                if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szPathFileNameArg, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                {
                    szFileNameAbc = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(szPathFileNameArg) + ".pdf";

                    readOptions.ReadModule = ReadModuleType.Abcpdf;
                    // (int)1e5 is 100000.
                    readOptions.Timeout = (int)1e5;

                    doc.Read(szPathFileNameArg, readOptions);

                    // szFileNameAbc stays "" when the source check fails, so no save is attempted
                    // in that case.
                    if ((szFileNameAbc != ""))
                        doc.Save(szFileNameAbc);

                    doc.Clear();
                }
                    functionReturnValue = szFileNameAbc;
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                functionReturnValue = "";
                szErreurArg = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "PdfConverter.Convert");

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, null, null, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return functionReturnValue;
            }
        }

        /// <summary>
        /// Merges the existing files of pdfFiles, in array order, into mainPDFFilePath. The
        /// previous main file is deleted first and each source is deleted once appended. If the
        /// array is empty, the old main file is removed and no new one is written.
        /// </summary>
        public void ConcatenatePDF(string mainPDFFilePath, string[] pdfFiles)
        {
          

            if (File.Exists(mainPDFFilePath)) File.Delete(mainPDFFilePath);
            if (pdfFiles.Count() > 0)
            {

                using (Doc theDoc = new Doc())
                {

                    foreach (var pdfFile in pdfFiles)
                    {
                        // Missing entries are skipped, not treated as errors.
                        if (File.Exists(pdfFile))
                        {
                            using (Doc imortedPDF = new Doc())
                            {
                                imortedPDF.Read(pdfFile);
                                theDoc.Append(imortedPDF);
                            }
                            File.Delete(pdfFile);
                        }

                    }

                    theDoc.Save(mainPDFFilePath);

                }
            }
        }

        /// <summary>
        /// Appends pdfFiles to mainPDFFilePath and saves the whole as PDF/A-1b. The main file's
        /// existing pages come first unless deleteMainPdf removes it beforehand. Failures are
        /// reported with the caller's enumEndPrgExceptionArg.
        /// </summary>
        public void ConcatenatePDFOneToOne(ref StruArg strArgArg, string mainPDFFilePath, string[] pdfFiles, bool deleteMainPdf, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg)
        {

            try
            {
                Doc currentPdfDoc = new Doc();
                XReadOptions readOptions = new XReadOptions();

                if (deleteMainPdf)
                {
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(mainPDFFilePath);
                }
                  
                if (pdfFiles.Count() > 0)
                {
                    readOptions.ReadModule = ReadModuleType.ITextSharpPdf14;
                    string outputFile;
                    using (PdfConformityOperation conv = new PdfConformityOperation())
                    {

                        conv.Conformance = PdfConformance.PdfA1b;

                        if (File.Exists(mainPDFFilePath))
                            currentPdfDoc.Read(mainPDFFilePath, readOptions);

                        foreach (string item in pdfFiles)
                        {
                            // The case-insensitive comparison keeps the main file from being
                            // appended to itself and then deleted as a source.
                            if (Strings.LCase(mainPDFFilePath) != Strings.LCase(item) && File.Exists(item))
                            {
                                using (Doc theDoc = new Doc())
                                {
                                    theDoc.Read(item);
                                    currentPdfDoc.Append(theDoc);
                                    theDoc.Clear();
                                }
                                try
                                {
                                    // A source that cannot be deleted is left on disk silently;
                                    // the merge continues.
                                    File.Delete(item);
                                }
                                catch
                                {
                                }
                            }
                        }

                        // The result goes to a temporary file in the main file's directory, so the
                        // main file is replaced only after the conformance save has succeeded.
                        outputFile = Path.Combine(Path.GetDirectoryName(mainPDFFilePath),
                                                      ClassesDAO.CopyLibraries.szRenvFileTempoPdf("Concatenate"));

                        ClassesDAO.CopyLibraries.DetruireFichierWithTest(outputFile);
                        conv.Save(currentPdfDoc, outputFile);
                        currentPdfDoc.Clear();
                    }

                    // The old main file is removed before the temporary file is copied over its
                    // name, then the temporary file is deleted.
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(mainPDFFilePath);

                    string szDetailsCopy;
                    szDetailsCopy = outputFile + " / " + mainPDFFilePath;

                    ClassesDAO.CopyLibraries.bCopyFileWithFSO(outputFile, mainPDFFilePath, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, szDetailsCopy);
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(outputFile);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ConcatenatePDFOneToOne", mainPDFFilePath, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

        }

        /// <summary>
        /// Rewrites a single PDF in place as PDF/A-1b, using the same temporary-file and copy-back
        /// steps as ConcatenatePDFOneToOne. A blank name or a missing file does nothing.
        /// </summary>
        public void PdfToPdfA(ref StruArg strArgArg, string pdfFileName, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg)
        {
            Doc currentPdfDoc = new Doc();
            XReadOptions readOptions = new XReadOptions();

            try
            {

                if (!string.IsNullOrWhiteSpace(pdfFileName) && File.Exists(pdfFileName))
                {
                    var outputFile = Path.Combine(Path.GetDirectoryName(pdfFileName),
                                              ClassesDAO.CopyLibraries.szRenvFileTempoPdf("Concatenate"));

                    readOptions.ReadModule = ReadModuleType.ITextSharpPdf14;
                    currentPdfDoc.Read(pdfFileName, readOptions);

                    using (PdfConformityOperation conv = new PdfConformityOperation())
                    {

                        conv.Conformance = PdfConformance.PdfA1b;

                        ClassesDAO.CopyLibraries.DetruireFichierWithTest(outputFile);
                        conv.Save(currentPdfDoc, outputFile);

                    }
                    currentPdfDoc.Clear();

                    // The original is deleted only after the converted copy exists in the
                    // temporary file.
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(pdfFileName);

                    string szDetailsCopy;
                    szDetailsCopy = outputFile + " / " + pdfFileName;

                    ClassesDAO.CopyLibraries.bCopyFileWithFSO(outputFile, pdfFileName, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, szDetailsCopy);
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(outputFile);

                }

            }
            catch (Exception ex)
            {
                // Failures are reported with the file name through the shared error dialog and
                // log.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, pdfFileName, null, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }


        }
    }
}
