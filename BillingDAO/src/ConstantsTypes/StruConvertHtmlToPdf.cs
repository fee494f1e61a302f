/*
 * Holds the working state for one HTML-to-PDF conversion: the two file paths, an error block, the
 * argument block and the main filter. Initialize builds fresh sub-structures and empties both
 * paths. RensStruFiltrePrcp01 then takes the caller's argument block and refills the filter from
 * ArgumentsDAO, so calling Initialize after it would discard both.
 */
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;


namespace BillingDAO.ConstantsTypes
{
    //----------------------------------------------------------------------------------------------
    // Structure pour ConvertHtmlToPdf
    //----------------------------------------------------------------------------------------------
    public class StruConvertHtmlToPdf
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruErrConvertPdf strErrConvertPdf;

        public string szPathFileNameDocumentPdf;
        public string szPathFileNameDocumentHtml;

        public StruConvertHtmlToPdf(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// The filter is rebuilt from ArgumentsDAO.strFiltrePrcp01 through AppliFiltrePrcp01, not
        /// from strArgArg; strArgArg only replaces strArg.
        /// </summary>
        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {
            strArg = strArgArg;
            AppliFiltrePrcp01 AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.strFiltrePrcp01 = AppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strErrConvertPdf = new StruErrConvertPdf();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strErrConvertPdf.Initialize();
            // Both paths start as empty strings, not null, until the conversion sets them.
            szPathFileNameDocumentPdf = "";
            szPathFileNameDocumentHtml = "";
        }

    } //-- Fin de la classe StruConvertHtmlToPdf --//
}
