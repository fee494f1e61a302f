/*
 * Yes is 0 and No 1, so an unset value reads as Yes.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumUseUniqueInstance
    {
        Yes = 0,
        No = 1
    }
}
