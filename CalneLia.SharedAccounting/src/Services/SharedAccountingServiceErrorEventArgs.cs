namespace CalneLia.SharedAccounting.Services
{
    /// <summary>
    /// The period and the reason of a shared accounting failure.
    /// </summary>
    public class SharedAccountingServiceErrorEventArgs : SharedAccountingServiceEventArgs
    {
        public SharedAccountingServiceErrorEventArgs(string code, string periodCode, SharedAccountingServiceErrorCode errorCode)
            : base(code, periodCode)
        {
            ErrorCode = errorCode;
        }

        public SharedAccountingServiceErrorCode ErrorCode { get; }
    }
}
