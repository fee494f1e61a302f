/*
 * Implicit values 0 to 2, so E_1252 is the default. Reordering the members changes their numbers.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumEncodingNet
    {
        E_1252,
        E_8859_1,
        UTF_8
    }
}
