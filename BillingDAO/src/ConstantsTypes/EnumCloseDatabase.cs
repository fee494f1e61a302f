/*
 * A Yes/No flag with Yes as 0, so an unset value means Yes.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumCloseDatabase
    {
        Yes = 0,
        No = 1,
    }
}
