/*
 * OnePdfFileNamePath (0, the default), OnePdfElectroFileNamePath, or None (2).
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumOnePdfFileNamePath
    {
        OnePdfFileNamePath = 0,
        OnePdfElectroFileNamePath = 1,
        None = 2,
    }
}
