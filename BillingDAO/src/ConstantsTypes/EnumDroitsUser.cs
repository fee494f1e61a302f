/*
 * Facturation is 1 here but 2 in EnumDroitsPriberelFacturation.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDroitsUser
    {
        Facturation = 1,
        BudgetsTemps = 2,
    }
}
