/*
 * Here No is 0 and Yes 1, unlike the Yes-is-0 enums.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumWithQuotedId
    {
        No = 0,
        Yes = 1
    }
}
