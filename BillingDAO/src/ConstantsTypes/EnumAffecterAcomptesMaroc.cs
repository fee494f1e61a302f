/*
 * The default value 0 is AcompteVersDevise, not ChoixNonEffectue (2).
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumAffecterAcomptesMaroc
    {
        AcompteVersDevise = 0,
        DeviseVersAcompte = 1,
        ChoixNonEffectue = 2,
    }
}
