/*
 * FromStruDatasCalc (0, the default) or FromTableFactureImpr (1).
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumFactureEstUnAvoir
    {
        FromStruDatasCalc = 0,
        FromTableFactureImpr = 1,
    }
}
