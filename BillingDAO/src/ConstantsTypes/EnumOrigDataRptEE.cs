/*
 * Activity, Evenment or All; All is its own value, 3, not a combination of the other two.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumOrigDataRptEE
    {
        Activity = 1,
        Evenment = 2,
        All = 3,
    }
}
