/*
 * ToFalse (1) or ToTrue (2); the default 0 matches neither.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumSetFlagDataGrid
    {
        ToFalse = 1,
        ToTrue = 2,
    }
}
