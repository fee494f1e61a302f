using System;

namespace CalneLia.BillingCore.FileCopier.IntLogger
{
    /// <summary>
    /// Logging contract used by the file copier.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Takes the path of the log file to write to.
        /// </summary>
        void Initialize(string logFile);

        /// <summary>Logs a debug message.</summary>
        /// <param name="message">A message to log as debug.</param>
        void Debug(string message);

        /// <summary>Logs a formatted debug message.</summary>
        /// <param name="format">A formatted message to log as debug.</param>
        /// <param name="args">A object array containing objects to format.</param>
        void DebugFormat(string format, params object[] args);

        /// <summary>Logs a info message.</summary>
        /// <param name="message">A message to log as info.</param>
        void Info(string message);

        /// <summary>Logs a formatted info message.</summary>
        /// <param name="format">A formatted message to log as info.</param>
        /// <param name="args">A object array containing objects to format.</param>
        void InfoFormat(string format, params object[] args);

        /// <summary>Logs a warn message.</summary>
        /// <param name="message">A message to log as warn.</param>
        void Warn(string message);

        /// <summary>Logs a formatted warn message.</summary>
        /// <param name="format">A formatted message to log as warn.</param>
        /// <param name="args">A object array containing objects to format.</param>
        void WarnFormat(string format, params object[] args);

        /// <summary>Logs a error message and exception.</summary>
        /// <param name="message">A message to log as error.</param>
        /// <param name="exp">A Exception to log as error.</param>
        void Error(string message, Exception exp);

        /// <summary>Logs a error message.</summary>
        /// <param name="message">A message to log as error.</param>
        void Error(string message);

        /// <summary>Logs a formatted error message.</summary>
        /// <param name="format">A formatted message to log as error.</param>
        /// <param name="args">A object array containing objects to format.</param>
        void ErrorFormat(string format, params object[] args);

        /// <summary>Logs a fatal message and exception.</summary>
        /// <param name="message">A message to log as fatal.</param>
        /// <param name="exp">A Exception to log as fatal.</param>
        void Fatal(string message, Exception exp);

        /// <summary>Logs a fatal message.</summary>
        /// <param name="message">A message to log as fatal.</param>
        void Fatal(string message);

        /// <summary>Logs a formatted fatal message.</summary>
        /// <param name="format">A formatted message to log as fatal.</param>
        /// <param name="args">A object array containing objects to format.</param>
        void FatalFormat(string format, params object[] args);
    }
}
