/*
 * Combines the overwrite choice with the message choice. An unset field means YesWithMessage.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumOverWriteFile
    {
        YesWithMessage = 0,
        NoWithMessage = 1,
        YesWithoutMessage = 2,
        NoWithoutMessage = 3
    }
}
