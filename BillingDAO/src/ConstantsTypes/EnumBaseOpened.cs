/*
 * ReporterHeures02 opens its base with BaseGI; 0 names neither member.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumBaseOpened
    {
        BaseGI = 1,
        BaseMaster = 2,
    }
}
