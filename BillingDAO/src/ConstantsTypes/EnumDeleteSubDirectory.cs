/*
 * A Yes/No flag with Yes as 0, matching EnumDeleteBaseDirectory.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDeleteSubDirectory
    {
        Yes = 0,
        No = 1,
    }
}
