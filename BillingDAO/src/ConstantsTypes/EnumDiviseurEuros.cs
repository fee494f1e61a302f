/*
 * Euros (1) or KiloEuros (2); the value 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDiviseurEuros
    {
        Euros = 1,
        KiloEuros = 2,
    }
}
