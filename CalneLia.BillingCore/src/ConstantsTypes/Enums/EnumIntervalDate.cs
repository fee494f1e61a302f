/*
 * Units for a date interval, numbered 0 to 3. An unset field means Days.
 */
namespace CalneLia.BillingCore.ConstantsTypes.Enums
{
    public enum EnumIntervalDate
    {
        Days = 0,
        Months = 1,
        Years = 2,
        Minutes = 3
    }
}
