/*
 * Facture (1) or Mission (2); the default 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumMajCompteClient
    {
        Facture = 1,
        Mission = 2,
    }
}
