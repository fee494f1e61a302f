/*
 * Converts an HTML quote document to a PDF through a PdfConverter wrapper and records any failure
 * in the quote error log. LancerConvertHtmlToPdf builds a conversion structure from the caller's
 * arguments and takes the source HTML path and target PDF path from its filter. It then passes
 * that structure by reference to the private converter method. That method clears the target,
 * registers the licence, converts, and copies the produced file onto the target path when the
 * converter wrote it somewhere else. Both methods catch exceptions and log them through
 * DevisWord02 instead of rethrowing them.
 */
using System;
using System.Text;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Newtonsoft.Json;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using System.Drawing.Imaging;
using System.Diagnostics.Eventing.Reader;
using CalneLia.Billing;

namespace BillingDAO.DevisWord
{
    public class DevisWord08
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Hands the caller's ArgumentsDAO and ClassesDAO to every helper it creates, so they all
        /// share one context.
        /// </summary>
        public DevisWord08(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new LibrariesBdd.RazStructTables();
            this.ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Takes the structure by reference so that error text written during conversion stays
        /// visible to the caller's structure.
        /// </summary>
        private void ConvertDocHtmlToPdfPresentationDevisWithABCPdf(ref ConstantsTypes.StruConvertHtmlToPdf strConvertHtmlToPdfArg)
        {
            string szPathFuncName = "";
            try
            {
                var ABCPdfLibrary = new Libraries.PdfConverter(ArgumentsDAO, ClassesDAO);

                // Clears the target path before converting, so an earlier PDF cannot pass for
                // fresh output if this conversion fails.
                ClassesDAO.CopyLibraries.DetruireFichier(strConvertHtmlToPdfArg.szPathFileNameDocumentPdf);                

                ABCPdfLibrary.SaveLicense();

                // The converter fills the error text field by reference; an empty returned path is
                // treated below as a failed conversion.
                string szPdfFilePath = ABCPdfLibrary.Convert(strConvertHtmlToPdfArg.szPathFileNameDocumentHtml, ref strConvertHtmlToPdfArg.strErrConvertPdf.szErreurInConversionPdf);

                szPdfFilePath = Strings.Trim(szPdfFilePath);

                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPdfFilePath)) > 0)
                {
                    // The comparison ignores case, so C:\TMP\A.PDF and c:\tmp\a.pdf count as the
                    // same file and no copy is made.
                    if (Strings.UCase(szPdfFilePath) != Strings.UCase(strConvertHtmlToPdfArg.szPathFileNameDocumentPdf))
                    {
                        // A failed copy is logged with the function name held in
                        // szErrorInFunction.
                        if (ClassesDAO.CopyLibraries.bCopyFileWithFSO(szPdfFilePath, strConvertHtmlToPdfArg.szPathFileNameDocumentPdf, EnumEndPrgException.Yes, EnumAffDialogException.Yes,
                                                                      EnumFileNameLog.LocalBaseErreursLog,
                                                                      strConvertHtmlToPdfArg.strErrConvertPdf.szErrorInFunction) == false)
                        {
                            ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strConvertHtmlToPdfArg.strArg, ref strConvertHtmlToPdfArg.strErrConvertPdf, "Erreur",
                                                                   strConvertHtmlToPdfArg.strErrConvertPdf.szErrorInFunction, true);
                        }
                    }
                }
                else
                {
                    // When the converter returned no path and gave no message, a fixed message is
                    // used so the log line is never blank.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strConvertHtmlToPdfArg.strErrConvertPdf.szErreurInConversionPdf)) == 0)
                    {
                        strConvertHtmlToPdfArg.strErrConvertPdf.szErreurInConversionPdf = "Erreur ABCPdf : PdfConverter.Convert() renvoie une chaine vide";
                    }

                    ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strConvertHtmlToPdfArg.strArg, ref strConvertHtmlToPdfArg.strErrConvertPdf, "Erreur",
                                                          strConvertHtmlToPdfArg.strErrConvertPdf.szErreurInConversionPdf, true);
                }
            }
            catch (Exception ex)
            {
                // Adds this method's name to the exception text, so the log shows where the
                // failure happened.
                szPathFuncName = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "ConvertDocHtmlToPdfPresentationDevisWithABCPdf");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strConvertHtmlToPdfArg.strArg, ref strConvertHtmlToPdfArg.strErrConvertPdf, "Erreur",
                                      szPathFuncName, true);
            }
        }


        public void LancerConvertHtmlToPdf(ConstantsTypes.StruArg strArgArg)
        {
            var strConvertHtmlToPdfArg = new ConstantsTypes.StruConvertHtmlToPdf(ArgumentsDAO, ClassesDAO);
            string szPathFuncName = "";

            try
            {
                // Initialize has to run before RensStruFiltrePrcp01, which fills the filter from
                // the caller's arguments.
                strConvertHtmlToPdfArg.Initialize();

                strConvertHtmlToPdfArg.RensStruFiltrePrcp01(ref strArgArg);

                // bOk starts as true, and the error log is written under the local temporary files
                // directory.
                strConvertHtmlToPdfArg.strErrConvertPdf.bOk = true;
                strConvertHtmlToPdfArg.strErrConvertPdf.szPathForErreursLog = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();
                // Both paths come from the quote filter that RensStruFiltrePrcp01 filled in just
                // above.
                strConvertHtmlToPdfArg.szPathFileNameDocumentPdf = strConvertHtmlToPdfArg.strFiltrePrcp01.strFiltreDevisLM.szPathFileNameDocumentPdfConvert;
                strConvertHtmlToPdfArg.szPathFileNameDocumentHtml = strConvertHtmlToPdfArg.strFiltrePrcp01.strFiltreDevisLM.szPathFileNameDocumentHtmlConvert;

                ConvertDocHtmlToPdfPresentationDevisWithABCPdf(ref strConvertHtmlToPdfArg);

            }
            catch (Exception ex)
            {
                // Catches failures during setup, before the converter method's own handler can
                // catch them.
                szPathFuncName = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "LancerConvertHtmlToPdf");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strConvertHtmlToPdfArg.strArg, ref strConvertHtmlToPdfArg.strErrConvertPdf, "Erreur",
                                       szPathFuncName, true);
            }
        }
    }
}
