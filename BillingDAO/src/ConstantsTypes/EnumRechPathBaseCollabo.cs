/*
 * Three From members numbered 1 to 3; the default 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumRechPathBaseCollabo
    {
        FromStruCtrlTempsColl = 1,
        FromStruFiltrePrcp01Serveur = 2,
        FromStruFiltrePrcp01Portable = 3,
    }
}
