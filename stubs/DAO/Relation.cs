// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
namespace DAO
{
    public class Relation
    {
        public string Name { get; set; }
        public string Table { get; set; }
        public string ForeignTable { get; set; }
        public int Attributes { get; set; }
        public Fields Fields { get; } = new Fields();
        public Field CreateField(object Name = null, object Type = null, object Size = null) { throw Workspace.NoEngine(); }
    }
}
