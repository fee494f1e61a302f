/*
 * Two-value flag where Yes is 0, so an unset field means Yes.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    public enum EnumMajDatasFromMajStruBase
    {
        Yes = 0,
        No = 1
    }
}
