/*
 * Holds the payment-term values needed when printing an invoice, plus the print flag and the
 * amount excluding tax. Initialize is empty: a fresh instance has nulls, false and an amount of 0,
 * and a reused one keeps its values.
 */
namespace BillingDAO.ConstantsTypes
{
   public class StruDateDelaiRgltForImpr
    {
        public int? vlRegltJourFacturation;
        public string vszRegltModeReglement;
        public int? vlRegltDelaiReglement;
        public int? vlRegltDateReglement;
        public int? viRegltDeCeMois;
        public int? viRegltEchJourDateFacture;
        public int? vlRegltNombreEcheance;
        public string vszRegltTypeEcheance;
        public int? vlRegltNbreJoursMoisSemEcheance;
        public bool bImpressionFacture;
        public double lfMontantHT;
        public int? viImprFactureSupprEnVotreAimable;
        public void Initialize()
        {

        }
    }
}
