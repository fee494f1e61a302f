/*
 * Suppression, ModifGenerique or ModifCollabor, numbered 1 to 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumModifEnregInBua
    {
        Suppression = 1,
        ModifGenerique = 2,
        ModifCollabor = 3,
    }
}
