/*
 * True is 0, so an unset field means True, not False.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumSetReadOnlyFalse
    {
        True = 0,
        False = 1
    }
}
