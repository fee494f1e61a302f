/*
 * No is 1 and Yes is 2, unlike the flags that number Yes as 0.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDefaultButtonMsgBoxYesNo
    {
        No = 1,
        Yes = 2,
    }
}
