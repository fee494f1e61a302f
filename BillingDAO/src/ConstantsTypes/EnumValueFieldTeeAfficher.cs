/*
 * Three states from 1; WithoutValue is 1, so default 0 matches none.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumValueFieldTeeAfficher
    {
        WithoutValue = 1,
        WithValueTrue = 2,
        WithValueFalse = 3
    }
}
