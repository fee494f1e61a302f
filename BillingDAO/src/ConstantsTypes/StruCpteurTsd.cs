/*
 * Holds three nullable double counters; Initialize leaves them null until a caller assigns them.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruCpteurTsd
    {
        public double? vlfHeures;
        public double? vlfCout;
        public double? vlfHonoraires;
        public void Initialize()
        {
        }
    }

}
