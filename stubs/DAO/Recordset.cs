// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
namespace DAO
{
    public class Recordset
    {
        public Fields Fields { get; } = new Fields();
        public bool EOF { get { return true; } }
        public bool BOF { get { return true; } }
        public int RecordCount { get { return 0; } }
        public string Name { get; set; }
        public object Parent { get; set; }

        public void MoveFirst() { throw Workspace.NoEngine(); }
        public void MoveNext() { throw Workspace.NoEngine(); }
        public void MoveLast(int Options = 0) { throw Workspace.NoEngine(); }
        public void MovePrevious() { throw Workspace.NoEngine(); }
        public void AddNew() { throw Workspace.NoEngine(); }
        public void Edit() { throw Workspace.NoEngine(); }
        public void Update(int UpdateType = 1, bool Force = false) { throw Workspace.NoEngine(); }
        public void Delete() { throw Workspace.NoEngine(); }
        public void Close() { }
    }
}
