namespace CalneLia.BillingCore.FileCopier.Enums
{
    /// <summary>
    /// Exit code.
    /// </summary>
    public enum ExitCode : short
    {
        /// <summary>
        /// Success
        /// </summary>
        Success = 0,

        /// <summary>
        /// Failed
        /// </summary>
        Failed = 1,
    }
}
