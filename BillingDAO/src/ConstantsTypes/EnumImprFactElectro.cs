/*
 * Electro (0, the default), NotElectro, or None (2).
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumImprFactElectro
    {
        Electro = 0,
        NotElectro = 1,
        None = 2,
    }
}
