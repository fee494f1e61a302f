/*
 * Enable, Disable or None (3); the default 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumSetEnableListBoxGroupesDossier
    {
        Enable = 1,
        Disable = 2,
        None = 3,
    }
}
