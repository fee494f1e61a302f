/*
 * Defines shared web and logging types: HTTP verbs, result states, MIME kinds, log priorities, and
 * a log-writer contract with an adjustable minimum priority.
 */
namespace LanvaFen.Tools.Web
{
    public enum HttpMethod
    {
        GET = 0,
        POST = 1,
        PUT = 2,
        DELETE = 3,
    }

    public enum HttpResultStatus
    {
        /// <summary>
        /// None is 0, so an unassigned field of this type defaults to it.
        /// </summary>
        None = 0,
        Success = 1,
        Failed = 2,
    }

    public interface ILogWriter
    {
        LogPrio MinPrio { get; set; }

        void Write(object source, LogPrio priority, string message);

        void Flush();

        void Close();
    }

    public enum LogPrio
    {
        /// <summary>
        /// Values run from 0 to 5 in declared order, so priorities can be compared numerically.
        /// </summary>
        Trace = 0,
        Debug = 1,
        Info = 2,
        Warning = 3,
        Error = 4,
        Fatal = 5,
    }

    public enum MimeType
    {
        Xml = 0,
        Text = 1,
    }
}
