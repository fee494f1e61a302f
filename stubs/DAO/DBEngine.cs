// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
using System;

namespace DAO
{
    public class DBEngine
    {
        public DBEngine()
        {
            Workspaces = new Workspaces();
            Workspaces.Append(new Workspace());
        }

        public Workspaces Workspaces { get; }

        public void CompactDatabase(string SrcName, string DstName, object DstLocale = null, object Options = null, object SrcLocale = null)
        {
            throw Workspace.NoEngine();
        }
    }
}
