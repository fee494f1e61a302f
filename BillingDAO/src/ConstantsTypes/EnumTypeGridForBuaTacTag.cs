/*
 * Two grid kinds; the default value 0 is clGrdActivitesBua.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumTypeGridForBuaTacTag
    {
        clGrdActivitesBua = 0,
        clGrdActivitesTacTag = 1
    }
}
