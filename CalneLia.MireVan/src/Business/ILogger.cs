using System;

namespace CalneLia.MireVan.Business
{
    /// <summary>
    /// Any use of this interface elsewhere is flagged as obsolete at build time.
    /// </summary>
    [Obsolete]
    public interface ILogger
    {
        #pragma warning disable 618
        void Initialize(string logFile);

        void Debug(string message);

        void DebugFormat(string format, params object[] args);

        void Info(string message);

        void InfoFormat(string format, params object[] args);

        void Warn(string message);

        void WarnFormat(string format, params object[] args);

        void Error(string message, Exception exp);

        void Error(string message);

        void ErrorFormat(string format, params object[] args);

        void Fatal(string message, Exception exp);

        void Fatal(string message);

        void FatalFormat(string format, params object[] args);
        #pragma warning restore 618
    }
}
