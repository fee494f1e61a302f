/*
 * Implements ILogWriter as a no-op: Write, Flush and Close discard everything, MinPrio is only
 * stored, and one shared instance is exposed statically.
 */
namespace LanvaFen.Tools.Web
{
    public class NullLogWriter : ILogWriter
    {
        private LogPrio m_MinPrio;

        public LogPrio MinPrio { get => m_MinPrio; set => m_MinPrio = value; }

        public static NullLogWriter Instance = new NullLogWriter();

        public void Write(object source, LogPrio prio, string message)
        {

        }

        public void Flush()
        {

        }

        public void Close()
        {

        }
    }
}
