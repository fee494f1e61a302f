/*
 * Five codes for augmentation-line actions, numbered 1 to 5; none is 0.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumTraitAugmentHonor
    {
        AppliquerAugmentation = 1,
        DecocherToutesLignes = 2,
        CocherToutesLignes = 3,
        DecocherLignesSelectionnees = 4,
        CocherLignesSelectionnees = 5
    }
}
