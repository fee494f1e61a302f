/*
 * RuptureDossier (1) or RuptureJour (2); the value 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumImprSaisieTemps
    {
        RuptureDossier = 1,
        RuptureJour = 2,
    }
}
