/*
 * WithoutValue is 1, then nonzero and zero cases; default 0 matches none.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier
    {
        WithoutValue = 1,
        WithValueDiffZero = 2,
        WithValueEgaleZero = 3
    }
}
