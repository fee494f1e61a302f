/*
 * Same numbers as EnumDefaultButtonMsgBoxYesNoCancel: No 1, Yes 2, Cancel 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumResultMsgBoxYesNoCancel
    {
        No = 1,
        Yes = 2,
        Cancel = 3,
    }
}
