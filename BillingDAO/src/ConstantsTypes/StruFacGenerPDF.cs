/*
 * Collects the settings for producing invoice PDFs: target paths and report names, output and
 * modelling options, nullable invoice record numbers, a counter, an ADO Recordset and two
 * alternative single-PDF paths. GetOnePdfFileNamePath picks one of those two paths according to
 * enumOnePdfFileNamePath. Initialize is empty, so rcdTimADO and every string stay null until
 * assigned.
 */
using ADODB;

namespace BillingDAO.ConstantsTypes
{
    public class StruFacGenerPDF
    {
        public string                           szPathPdf;
        public string                           szNomEtatPdf;
        public string                           szNomEtatPdfElectro;
        public bool                             bSaisieNomFichier;
        public bool                             bOuvertureFilePdf;
        public bool                             bOpenCloseDataBaseAdoDb;
        public bool                             bXmlForDesignerMod;
       
        public string                           szCodeChoixSortieMod;
        public int?                             vlNoEnregFacMod;
        public int?                             vlNoEnregFacActMod;
        public int                              lNbreFacturesAddOneFactureInConfigXml;
        
        public bool                             bLancerModelisationFactureOK;
        public string                           szPathFileNamePdfForModelisation;
        public string                           szModelNameDesignerForModelisation;
        public string                           szPathFileNameConfigXmlFrm;
        public string                           szListeModelesForModelisation;
        
        public int                              lTypeImprEcheances;
        
        public string                           szOnePdfFileNamePath;
        public string                           szOnePdfElectroFileNamePath;
        public EnumOnePdfFileNamePath           enumOnePdfFileNamePath;

        public Recordset                        rcdTimADO;

        /// <summary>
        /// Returns the path selected by enumOnePdfFileNamePath. Callers must set that enum and the
        /// matching path first, because a selected path that was never assigned comes back as null,
        /// not as an empty string.
        /// </summary>
        public string GetOnePdfFileNamePath()
        {
            switch (enumOnePdfFileNamePath)
            {
                case EnumOnePdfFileNamePath.OnePdfFileNamePath:
                    {
                        return szOnePdfFileNamePath;
                    }
                case EnumOnePdfFileNamePath.OnePdfElectroFileNamePath:
                    {
                        return szOnePdfElectroFileNamePath;
                    }
                case EnumOnePdfFileNamePath.None:
                    {
                        return "";
                    }
                // Any value outside the three named members also yields an empty string, just as
                // None does.
                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Does nothing; no field is reset here.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
