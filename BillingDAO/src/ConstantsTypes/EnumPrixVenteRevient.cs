/*
 * PrixVente (1) or PrixRevient (2); the value 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumPrixVenteRevient
    {
        PrixVente = 1,
        PrixRevient = 2,
    }
}
