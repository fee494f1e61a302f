/*
 * Holds one label with an amount in two forms, a string and a nullable double, plus the same pair
 * for a foreign currency. Initialize does nothing, so both doubles start null.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineAnnexeFact
    {
        public string                   szLibelleLigne;
        public string                   szMontantLigne;
        public double?                  vlfMontantLigne;
        
        public string                   szMontantLigneEnDeviseEtrangere;
        public double?                  vlfMontantLigneEnDeviseEtrangere;

        public void Initialize()
        {            
        }
    }
}
