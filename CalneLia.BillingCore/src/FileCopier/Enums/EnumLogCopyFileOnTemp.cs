/*
 * A three-way answer where Unknown is 2, so an unset field means Yes.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumLogCopyFileOnTemp
    {
        Yes = 0,
        No = 1,
        Unknown = 2
    }
}
