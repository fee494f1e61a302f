namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumTempFileLogCopyFile
    {
        /// <summary>
        /// Implicit values: Temp is 0, Other is 1.
        /// </summary>
        Temp, // Temp - CopyFile
        Other // Other
    }
}
