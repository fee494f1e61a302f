/*
 * ValidatingCopy is 0, so an unset field requests a validated copy.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumValidatorCopy
    {
        ValidatingCopy = 0,
        NoValidation = 1
    }
}
