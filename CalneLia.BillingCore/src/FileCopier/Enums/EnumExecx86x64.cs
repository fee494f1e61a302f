/*
 * Implicit values: x86 is 0 and therefore the default, and x64 is 1.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumExecx86x64
    {
        x86,
        x64
    }
}
