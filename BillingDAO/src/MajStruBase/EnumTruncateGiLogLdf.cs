/*
 * Yes is 0 and No 1, so an unset value reads as Yes.
 */
namespace BillingDAO.MajStruBase
{
    public enum EnumTruncateGiLogLdf
    {
        Yes = 0,
        No = 1
    }
}
