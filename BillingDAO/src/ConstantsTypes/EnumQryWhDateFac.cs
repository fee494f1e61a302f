/*
 * ciFacDate, ciFacDateEcheance or ciNoDate, numbered 1 to 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumQryWhDateFac
    {
        ciFacDate = 1,
        ciFacDateEcheance = 2,
        ciNoDate = 3,
    }
}
