/*
 * With, without or None, numbered 1 to 3; 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDatasFromEcheancierForCompta
    {
        WithDatasFromEcheancierCompta = 1,
        WithoutDatasFromEcheancierCompta = 2,
        None = 3,
    }
}
