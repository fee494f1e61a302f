using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using ArgumentsDAO = BillingDAO.Libraries.ArgumentsDAO;
using ClassesDAO = BillingDAO.Libraries.ClassesDAO;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Print-and-number entry points that ClassesDAO holds. Written from the callers: where a
    /// sibling already does the job (ImprFact05, ImprFact10, ModelisationFacture03) the method
    /// hands on to it. Methods whose work cannot be told from the callers and siblings are marked
    /// as such in their comment.
    /// </summary>
    public class ImprFact04
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public ImprFact04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        // IMPR_FACTURES : impression des factures lues dans le fichier XML (hands on to ImprFact05, which prints the PDF of the invoices read from the XML)
        public void LancerImpressionAndNumerotationFactures(StruArg strArgArg)
        {
            ClassesDAO.ImprFact05.LancerGenerationPDFFacturesWithReadXml(strArgArg);
        }

        // MAINTENANCE_FACTUREPDF
        public void LancerMaintenanceFacturePdf(StruArg strArgArg)
        {
            ClassesDAO.ImprFact10.LancerMaintenanceFacturesPdfSqlWithReadXml(strArgArg);
        }

        // Renseigne les chemins du PDF (et du PDF électronique) puis génère le PDF par la modélisation
        public bool bRensStruAndGenererPDFFactureWithModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg,
            string szPathArg, string szFileNamePdfArg, string szFileNamePdfElectroArg, int? vlNoEnregFacArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)
        {
            strImprFacturesArg.strFacGenerPDF.szOnePdfFileNamePath = System.IO.Path.Combine(szPathArg ?? "", szFileNamePdfArg ?? "");
            if (!string.IsNullOrEmpty(szFileNamePdfElectroArg))
            {
                strImprFacturesArg.strFacGenerPDF.szOnePdfElectroFileNamePath = System.IO.Path.Combine(szPathArg ?? "", szFileNamePdfElectroArg);
            }
            ModelisationFacture03 clsModelisationFacture03 = new ModelisationFacture03(ArgumentsDAO, ClassesDAO);
            return clsModelisationFacture03.bGenererPDFFactureWithModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg, enumAppelNumeroterFacturesArg);
        }

        // Chemin du PDF de la facture électronique : même dossier que le PDF imprimé
        public void RensPathFileNamePdfFactureElectro(ref StruImprFactures strImprFacturesArg, string szPathArg, string szFileNamePdfArg, bool bTempArg)
        {
            strImprFacturesArg.strFacGenerPDF.szOnePdfElectroFileNamePath = System.IO.Path.Combine(szPathArg ?? "", szFileNamePdfArg ?? "");
        }
    }
}
