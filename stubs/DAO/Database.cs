// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.

namespace DAO
{
    public class Database
    {
        public string Name { get; set; }
        public TableDefs TableDefs { get; } = new TableDefs();
        public QueryDefs QueryDefs { get; } = new QueryDefs();
        public Relations Relations { get; } = new Relations();

        public Recordset OpenRecordset(string Name, object Type = null, object Options = null, object LockEdit = null) { throw Workspace.NoEngine(); }
        public void Execute(string Query, object Options = null) { throw Workspace.NoEngine(); }
        public TableDef CreateTableDef(object Name = null, object Attributes = null, object SourceTableName = null, object Connect = null) { throw Workspace.NoEngine(); }
        public QueryDef CreateQueryDef(object Name = null, object SQLText = null) { throw Workspace.NoEngine(); }
        public Relation CreateRelation(object Name = null, object Table = null, object ForeignTable = null, object Attributes = null) { throw Workspace.NoEngine(); }
        public void Close() { }
    }
}
