/*
 * Like EnumDatasFromEcheancierForCompta without its Without member, so None is 2 here.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumTimDatasFromEcheancierForCompta
    {
        WithDatasFromEcheancierCompta = 1,
        None = 2,
    }
}
