/*
 * A No/Yes flag with No as 0, the reverse of the Yes-first flags.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumEndPrg
    {
        No = 0,
        Yes = 1,
    }
}
