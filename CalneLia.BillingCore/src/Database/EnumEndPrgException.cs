/*
 * Two-value flag where Yes is 0, so an unset field means Yes.
 */
namespace CalneLia.BillingCore.Database
{
    public enum EnumEndPrgException
    {
        Yes = 0, No = 1
    }
}
