/*
 * Category codes 1 to 5, with Aucun as an explicit member.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumCategForLigFactSaisTps
    {
        Temps = 1,
        FraisDebours = 2,
        FraisMission = 3,
        Kilometres = 4,
        Aucun = 5,
    }
}
