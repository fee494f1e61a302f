// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.

namespace DAO
{
    public class TableDef
    {
        public string Name { get; set; }
        public string Connect { get; set; }
        public string SourceTableName { get; set; }
        public int Attributes { get; set; }
        public Fields Fields { get; } = new Fields();
        public Indexes Indexes { get; } = new Indexes();
        public Properties Properties { get; } = new Properties();

        public Field CreateField(object Name = null, object Type = null, object Size = null) { throw Workspace.NoEngine(); }
        public Index CreateIndex(object Name = null) { throw Workspace.NoEngine(); }
        public Recordset OpenRecordset(object Type = null, object Options = null) { throw Workspace.NoEngine(); }
    }
}
