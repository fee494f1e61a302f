// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
namespace DAO
{
    public class QueryDef
    {
        public string Name { get; set; }
        public string SQL { get; set; }
        public string Connect { get; set; }
        public void Execute(object Options = null) { throw Workspace.NoEngine(); }
        public Recordset OpenRecordset(object Type = null, object Options = null, object LockEdit = null) { throw Workspace.NoEngine(); }
    }
}
