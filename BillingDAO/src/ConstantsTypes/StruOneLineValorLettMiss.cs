/*
 * Holds one row as public fields with New and Old codes, labels, real prices and Prd numbers, plus
 * a standard price and a Vao number and guid pair that have no Old variant; Initialize sets each
 * of the eleven fields back to null.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineValorLettMiss
    {
        public string szCodeNew;
        public string szLibelleNew;
        public double? vlfPrixVteStandard;
        public double? vlfPrixVteReelNew;
        public int? vlNoEnregVao;
        public string szRefGuidVao;
        public string szCodeOld;
        public string szLibelleOld;
        public double? vlfPrixVteReelOld;
        public int? vlNoEnregPrdNew;
        public int? vlNoEnregPrdOld;
        public void Initialize()
        {
            szCodeNew = null;
            szLibelleNew = null;
            vlfPrixVteStandard = null;
            vlfPrixVteReelNew = null;
            vlNoEnregVao = null;
            szRefGuidVao = null;
            szCodeOld = null;
            szLibelleOld = null;
            vlfPrixVteReelOld = null;
            vlNoEnregPrdNew = null;
            vlNoEnregPrdOld = null;
        } // Initialize
    } // StruOneLineValorLettMiss
} // BillingDAO.ConstantsTypes
