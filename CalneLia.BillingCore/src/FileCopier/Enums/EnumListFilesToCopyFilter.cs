/*
 * Four copy filter modes plus No, numbered 0 to 4. An unset field means CopyTargetToPatch, not No.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumListFilesToCopyFilter
    {
        CopyTargetToPatch = 0, // CopyTargetToPatch
        CopyTargetToDestExtension = 1, // CopyTargetToDestExtension
        CopyOneFileWithFileName = 2, // CopyOneFileWithFileName
        CopyGroupFilesModifiedHourDate = 3, // CopyGroupFilesModifiedHourDate
        No = 4
    }
}
