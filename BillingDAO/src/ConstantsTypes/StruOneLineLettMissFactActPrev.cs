/*
 * Carries one row as public fields: a label, New and Old variants of a code and of a Prd number
 * and guid pair, plus one unpaired Mct number and guid pair. Initialize sets each of the nine
 * fields back to null so an instance can be refilled.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineLettMissFactActPrev
    {
        public string szLibelleActiviteNew;
        public string szCodeProduitActiviteNew;
        public string szCodeProduitActiviteOld;
        public int? vlNoEnregMct;
        public string szRefGuidMct;
        public int? vlNoEnregPrdNew;
        public string szRefGuidPrdNew;
        public int? vlNoEnregPrdOld;
        public string szRefGuidPrdOld;
        public void Initialize()
        {
            szLibelleActiviteNew = null;
            szCodeProduitActiviteNew = null;
            szCodeProduitActiviteOld = null;
            vlNoEnregMct = null;
            szRefGuidMct = null;
            vlNoEnregPrdNew = null;
            szRefGuidPrdNew = null;
            vlNoEnregPrdOld = null;
            szRefGuidPrdOld = null;
        } // Initialize
    } // StruOneLineLettMissFactActPrev
} // BillingDAO.ConstantsTypes
