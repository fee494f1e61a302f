namespace CalneLia.SharedAccounting.Services
{
    /// <summary>
    /// Why a shared accounting operation failed.
    /// </summary>
    public enum SharedAccountingServiceErrorCode
    {
        RemoteNotEnabled,
        BadCredential,
        PeriodLocked,
        EmptyUpdates,
        InvalidContent,
        NotPublishedFinancialPeriod,
        RemoteNotSynchronized,
        Timeout
    }
}
