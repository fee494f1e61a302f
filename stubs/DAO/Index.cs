// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
namespace DAO
{
    public class Index
    {
        public string Name { get; set; }
        public bool Primary { get; set; }
        public bool Unique { get; set; }
        public bool Required { get; set; }
        public bool IgnoreNulls { get; set; }
        public Fields Fields { get; set; } = new Fields();
        public Field CreateField(object Name = null, object Type = null, object Size = null) { throw Workspace.NoEngine(); }
    }
}
