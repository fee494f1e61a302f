// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
using System;

namespace DAO
{
    public class Workspace
    {
        public string Name { get; set; } = "#Default Workspace#";

        public Database OpenDatabase(string Name, object Options = null, object ReadOnly = null, object Connect = null)
        {
            throw NoEngine();
        }

        public void Close()
        {
        }

        internal static Exception NoEngine()
        {
            return new NotSupportedException("The Microsoft Jet database engine is not available on this system.");
        }
    }
}
