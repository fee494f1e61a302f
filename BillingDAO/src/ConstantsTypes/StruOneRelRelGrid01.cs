/*
 * Holds one row's number string, a nullable record number and a plain double amount that starts at
 * 0. Initialize does nothing.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruOneRelRelGrid01
    {
        public string szNumeroCompteDetail;
        public int? vlNoEnregTrr;
        public double lfMontantLignesSelectionnees;

        public void Initialize()
        {
        }
    }
}
