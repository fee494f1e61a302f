/*
 * Holds a VAT rate with base and VAT amounts, in local and foreign currency, as doubles;
 * Initialize does nothing.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruCalcTVA
    {
        public double lfTaux;
        public double lfMontantHT;
        public double lfMontantTVA;
        public double lfMontantHTEnDeviseEtrangere;
        public double lfMontantTVAEnDeviseEtrangere;

        public void Initialize() { }
    }
}
