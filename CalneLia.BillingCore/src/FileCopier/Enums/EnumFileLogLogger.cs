/*
 * DeleteFileLogBefore is 0, so an unset field selects deleting the log first.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumFileLogLogger
    {
        DeleteFileLogBefore = 0,
        NoDelete = 1
    }
}
