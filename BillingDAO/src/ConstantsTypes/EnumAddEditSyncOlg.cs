/*
 * Three modes numbered 1 to 3; the default value 0 names no member.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumAddEditSyncOlg
    {
        AddEnreg = 1,
        UpdateEnreg = 2,
        None = 3,
    }
}
