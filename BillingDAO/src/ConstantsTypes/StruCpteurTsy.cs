/*
 * Holds two nullable double counters, left null by Initialize.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruCpteurTsy
    {
        public double? vlfColl;
        public double? vlfProd;

        public void Initialize()
        {

        }
    }

}
