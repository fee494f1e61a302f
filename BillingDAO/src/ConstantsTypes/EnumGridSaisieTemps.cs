/*
 * Three grid kinds plus Aucun (4); the default 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumGridSaisieTemps
    {
        Temps = 1,
        FraisDeboursComplet = 2,
        FraisDeboursOnglet = 3,
        Aucun = 4,
    }
}
