/*
 * Carries the state of writing one electronic invoice: PDF and XML paths, error flags and text, an
 * invoice record number and an end-of-program enum. It also keeps database open/close flags with a
 * one-level saved copy, and an XmlTextWriter. OpenXmlTextWriter and CloseXmlTextWriter bracket the
 * XML output and keep bXmlTextWriterIsOpened in step with the writer. SetOpenCloseDatabase saves
 * the current pair before changing it, so SetOpenCloseDatabaseFromSau can put it back.
 */
using CalneLia.BillingCore.Database;
using System.Xml;

namespace BillingDAO.ConstantsTypes
{
    public class StruImprFactElectro 
    {
        public string                   szPathPdfElectro;
        public string                   szNamePdfElectro;
        public string                   szPathFileNamePdfElectro;
        
        public bool                     bFileNamePdfElectroIsOnTempDirectory;
        
        public bool                     bExisteErreursOneFacture;
        public string                   szDescrErreurOneFacture;
        public bool                     bExisteErreursOthers;
        
        public int?                     vlNoEnregFac;
       
        public string                   szPathDestination;
        public string                   szPathFileNameXml;
        
        public string                   szPathFileXml;
       
        public EnumEndPrgException      EnumEndPrgException02;
        
        public bool                     bOpenDataBase;
        public bool                     bCloseDataBase;
        public bool                     bOpenDataBaseSau;
        public bool                     bCloseDataBaseSau;

        public XmlTextWriter            wXTW;
        public bool                     bXmlTextWriterIsOpened;

        /// <summary>
        /// Resets the flags, the error text, the enum and the record number.
        /// SetOpenCloseDatabaseToSau runs last, so the saved pair also becomes false/false. The
        /// writer and the paths are not touched.
        /// </summary>
        public void Initialize()
        {
            bFileNamePdfElectroIsOnTempDirectory = false;
            
            bXmlTextWriterIsOpened = false;
            
            bExisteErreursOneFacture = false;
            bExisteErreursOthers = false;
            szDescrErreurOneFacture = "";
            
            bOpenDataBase = false;
            bCloseDataBase = false;

            EnumEndPrgException02 = EnumEndPrgException.No;
            vlNoEnregFac = null;

            SetOpenCloseDatabaseToSau();
        }
        /// <summary>
        /// Ends the document, which closes any still-open elements, and then closes the file.
        /// Because of the flag check, a second call, or a call made before any open, does nothing.
        /// </summary>
        public void CloseXmlTextWriter()
        {
            if (bXmlTextWriterIsOpened)
            {
                wXTW.WriteEndDocument();
                wXTW.Close();
                bXmlTextWriterIsOpened = false;
            }
        }
        /// <summary>
        /// Creates the file at szPathFileNameXml, so that path must be set beforehand. The XML
        /// declaration is written at once, and CloseXmlTextWriter must follow to finish the
        /// document and release the file.
        /// </summary>
        public void OpenXmlTextWriter()
        {
            wXTW = new XmlTextWriter(szPathFileNameXml, null);

            wXTW.Formatting = Formatting.Indented;

            wXTW.WriteStartDocument();

            bXmlTextWriterIsOpened = true;
        }
        public void SetOpenCloseDatabaseToSau()
        {
            bOpenDataBaseSau = bOpenDataBase;
            bCloseDataBaseSau = bCloseDataBase;
        }
        public void SetOpenCloseDatabaseFromSau()
        {
            bOpenDataBase = bOpenDataBaseSau;
            bCloseDataBase = bCloseDataBaseSau;
        }
        /// <summary>
        /// Only one previous pair is kept. Example: with current (true, false),
        /// SetOpenCloseDatabase(false, true) saves (true, false) and sets (false, true), and
        /// SetOpenCloseDatabaseFromSau then restores (true, false). A second SetOpenCloseDatabase
        /// call before restoring would overwrite the saved pair with (false, true).
        /// </summary>
        public void SetOpenCloseDatabase(bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            SetOpenCloseDatabaseToSau();
            
            bOpenDataBase = bOpenDataBaseArg;
            bCloseDataBase = bCloseDataBaseArg;
        }
        /// <summary>
        /// Copies the paths, the temp-directory flag, both error flags and the open/close pair. The
        /// error text, record number, enum, saved pair and writer state keep this instance's own
        /// values.
        /// </summary>
        public void CopyFrom(ref StruImprFactElectro strImprFactElectroArg)
        {
            szPathPdfElectro = strImprFactElectroArg.szPathPdfElectro;
            szNamePdfElectro = strImprFactElectroArg.szNamePdfElectro;
            szPathFileNamePdfElectro = strImprFactElectroArg.szPathFileNamePdfElectro;
            bFileNamePdfElectroIsOnTempDirectory = strImprFactElectroArg.bFileNamePdfElectroIsOnTempDirectory;
            
            bExisteErreursOneFacture = strImprFactElectroArg.bExisteErreursOneFacture;
            bExisteErreursOthers = strImprFactElectroArg.bExisteErreursOthers;
            
            szPathDestination = strImprFactElectroArg.szPathDestination;
            szPathFileNameXml = strImprFactElectroArg.szPathFileNameXml;
            
            bOpenDataBase = strImprFactElectroArg.bOpenDataBase;
            bCloseDataBase = strImprFactElectroArg.bCloseDataBase;
        }
    }
}
