/*
 * Two choices, 1 and 2; the default 0 is neither.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumWithCodeEntite
    {
        AvecCode = 1,
        SansCode = 2
    }
}
