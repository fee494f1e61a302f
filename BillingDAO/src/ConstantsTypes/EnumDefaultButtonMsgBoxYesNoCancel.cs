/*
 * Same No and Yes numbers as EnumDefaultButtonMsgBoxYesNo, plus Cancel as 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDefaultButtonMsgBoxYesNoCancel
    {
        No = 1,
        Yes = 2,
        Cancel = 3,
    }
}
