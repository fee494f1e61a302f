// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
using System;
using System.Collections;
using System.Data;

namespace ADODB
{
    public class Fields : IEnumerable
    {
        private readonly _Recordset recordset;
        private DataTable appended;

        internal Fields(_Recordset recordset) { this.recordset = recordset; }

        private DataTable Table
        {
            get
            {
                if (recordset.Table != null) return recordset.Table;
                if (appended == null) appended = new DataTable();
                return appended;
            }
        }

        internal DataTable AppendedTable { get { return appended; } }

        public int Count { get { return Table.Columns.Count; } }

        public Field this[object Index]
        {
            get
            {
                DataColumn col = Index is string name ? Table.Columns[name] : Table.Columns[Convert.ToInt32(Index)];
                if (col == null) throw new IndexOutOfRangeException("Item cannot be found in the collection corresponding to the requested name or ordinal.");
                return new Field(recordset, col);
            }
        }

        /// <summary>Adds a column to a recordset that is not open yet (a recordset built by hand).</summary>
        public void Append(string Name, DataTypeEnum Type, int DefinedSize = 0, object Attrib = null, object FieldValue = null)
        {
            // Attrib and FieldValue are ignored. On an open recordset the column is added to its
            // table, where ADO raises an error for Append.
            var col = Table.Columns.Add(Name, Field.ClrType(Type));
            if (Type == DataTypeEnum.adVarChar || Type == DataTypeEnum.adVarWChar || Type == DataTypeEnum.adChar || Type == DataTypeEnum.adWChar)
                if (DefinedSize > 0) col.MaxLength = DefinedSize;
        }

        public void Delete(object Index)
        {
            DataColumn col = Index is string name ? Table.Columns[name] : Table.Columns[Convert.ToInt32(Index)];
            Table.Columns.Remove(col);
        }

        public IEnumerator GetEnumerator()
        {
            foreach (DataColumn c in Table.Columns) yield return new Field(recordset, c);
        }
    }
}
