// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace ADODB
{
    /// <summary>An ADO recordset held in a DataTable: Open fills it from the connection (with the table's
    /// key, so that AddNew/Update/Delete are written back through a command builder), and the cursor moves
    /// over its rows.</summary>
    public class _Recordset
    {
        private DataTable table;
        private DbDataAdapter adapter;
        private readonly List<DataRow> rows = new List<DataRow>();
        private int position = -1;
        private DataRow newRow;
        private bool open;
        private Fields fields;
        private string filter = "";
        private string sort = "";

        public object ActiveConnection { get; set; }
        /// <summary>
        /// Stored only: Open reads every row into memory whatever this holds, and CursorType is
        /// likewise just kept.
        /// </summary>
        public CursorLocationEnum CursorLocation { get; set; } = CursorLocationEnum.adUseServer;
        public CursorTypeEnum CursorType { get; set; } = CursorTypeEnum.adOpenForwardOnly;
        public LockTypeEnum LockType { get; set; } = LockTypeEnum.adLockReadOnly;
        public object Source { get; set; }

        public int State { get { return open ? (int)ObjectStateEnum.adStateOpen : (int)ObjectStateEnum.adStateClosed; } }

        public Fields Fields
        {
            get
            {
                if (fields == null) fields = new Fields(this);
                return fields;
            }
        }

        internal DataTable Table { get { return table; } }

        /// <summary>The row the fields read and write: the one being added, else the current one.</summary>
        internal DataRow CurrentRow
        {
            get
            {
                if (newRow != null) return newRow;
                if (position < 0 || position >= rows.Count)
                    throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted. Requested operation requires a current record.");
                return rows[position];
            }
        }

        public void Open(object Source = null, object ActiveConnection = null, CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, int Options = -1)
        {
            if (open) throw new InvalidOperationException("Operation is not allowed when the object is open.");
            if (ActiveConnection == null) ActiveConnection = this.ActiveConnection;
            if (Source == null) Source = this.Source;
            if (Source == null && ActiveConnection == null && fields != null && fields.AppendedTable != null)
            {
                // A recordset built with Fields.Append lives in memory only.
                if (LockType != LockTypeEnum.adLockUnspecified) this.LockType = LockType;
                DataTable built = fields.AppendedTable;
                Attach(built);
                fields = new Fields(this);
                return;
            }
            Connection cnn = ActiveConnection as Connection;
            if (cnn == null && ActiveConnection is string)
            {
                cnn = new Connection();
                cnn.Open((string)ActiveConnection);
            }
            if (cnn == null) throw new InvalidOperationException("The connection cannot be used to perform this operation. It is either closed or invalid in this context.");
            cnn.RequireOpen();
            string text = Convert.ToString(Source).Trim();
            if (text.IndexOfAny(new[] { ' ', '\t', '\r', '\n' }) < 0) text = "SELECT * FROM " + text;
            this.Source = Source;
            this.ActiveConnection = cnn;
            if (CursorType != CursorTypeEnum.adOpenUnspecified) this.CursorType = CursorType;
            if (LockType != LockTypeEnum.adLockUnspecified) this.LockType = LockType;

            DbCommand cmd = cnn.CreateCommand(text);
            var data = new DataTable();
            DbDataAdapter da = null;
            // Only a SqlCommand under a lock other than read-only gets an adapter. For any other
            // command, saving a changed row throws the insufficient key information error.
            if (cmd is SqlCommand && this.LockType != LockTypeEnum.adLockReadOnly)
            {
                da = new SqlDataAdapter((SqlCommand)cmd);
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                da.Fill(data);
                var builder = new SqlCommandBuilder((SqlDataAdapter)da);
                try
                {
                    da.InsertCommand = builder.GetInsertCommand();
                    da.UpdateCommand = builder.GetUpdateCommand();
                    da.DeleteCommand = builder.GetDeleteCommand();
                }
                catch (InvalidOperationException)
                {
                    // A join or a query without a key cannot be written back; the recordset stays readable.
                }
            }
            else
            {
                using (DbDataReader reader = cmd.ExecuteReader()) data.Load(reader);
            }
            adapter = da;
            Attach(data);
        }

        internal void OpenOnTable(DataTable data, Connection cnn, string source, LockTypeEnum lockType)
        {
            ActiveConnection = cnn;
            Source = source;
            LockType = lockType;
            CursorType = CursorTypeEnum.adOpenForwardOnly;
            Attach(data);
        }

        private void Attach(DataTable data)
        {
            table = data;
            open = true;
            newRow = null;
            fields = null;
            RebuildRows();
        }

        private void RebuildRows()
        {
            rows.Clear();
            IEnumerable<DataRow> source;
            if (filter.Length > 0 || sort.Length > 0)
                source = table.Select(filter.Length > 0 ? filter : null, sort.Length > 0 ? sort : null);
            else
                source = table.Rows.Cast();
            foreach (DataRow r in source)
                if (r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached) rows.Add(r);
            position = rows.Count > 0 ? 0 : -1;
            if (rows.Count == 0) position = 0;
        }

        public bool EOF { get { RequireOpen(); return rows.Count == 0 || position >= rows.Count; } }
        public bool BOF { get { RequireOpen(); return rows.Count == 0 || position < 0; } }
        /// <summary>
        /// This is always the row count after filtering, where ADO gives -1 when the cursor cannot
        /// tell, as with a forward-only cursor.
        /// </summary>
        public int RecordCount { get { RequireOpen(); return rows.Count; } }

        public int AbsolutePosition
        {
            // Not checked: past the last row this gives RecordCount + 1 and before the first 0,
            // where ADO returns adPosEOF (-3) or adPosBOF (-2).
            get { return position + 1; }
            set { FlushEdit(); position = value - 1; }
        }

        public string Filter
        {
            get { return filter; }
            set { FlushEdit(); filter = value ?? ""; if (open) RebuildRows(); }
        }

        public string Sort
        {
            get { return sort; }
            set { FlushEdit(); sort = value ?? ""; if (open) RebuildRows(); }
        }

        public void MoveFirst() { RequireOpen(); FlushEdit(); position = 0; }
        public void MoveLast() { RequireOpen(); FlushEdit(); position = rows.Count - 1; }

        public void MoveNext()
        {
            RequireOpen();
            FlushEdit();
            if (position >= rows.Count) throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted.");
            position++;
        }

        public void MovePrevious()
        {
            RequireOpen();
            FlushEdit();
            if (position < 0) throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted.");
            position--;
        }

        /// <summary>
        /// Start is ignored and the position is not clamped. Moving five past the last row leaves
        /// it four rows beyond EOF, so one MovePrevious still finds no row. ADO stops just past
        /// either end.
        /// </summary>
        public void Move(int NumRecords, object Start = null) { RequireOpen(); FlushEdit(); position += NumRecords; }

        /// <summary>
        /// FieldList and Values are ignored, as are Fields and Values in Update, so values must be
        /// set through Fields; ADO sets and saves them in one call.
        /// </summary>
        public void AddNew(object FieldList = null, object Values = null)
        {
            RequireOpen();
            FlushEdit();
            newRow = table.NewRow();
        }

        public void Update(object Fields = null, object Values = null)
        {
            RequireOpen();
            if (newRow != null)
            {
                table.Rows.Add(newRow);
                rows.Add(newRow);
                position = rows.Count - 1;
                newRow = null;
            }
            Save();
        }

        public void Delete(AffectEnum AffectRecords = AffectEnum.adAffectCurrent)
        {
            RequireOpen();
            DataRow row = CurrentRow;
            row.Delete();
            Save();
            rows.Remove(row);
        }

        public void Requery(int Options = -1)
        {
            object src = Source;
            object cnn = ActiveConnection;
            Close();
            Open(src, cnn, CursorType, LockType, Options);
        }

        public void Close()
        {
            if (!open) throw new InvalidOperationException("Operation is not allowed when the object is closed.");
            open = false;
            newRow = null;
            table = null;
            adapter = null;
            rows.Clear();
            position = -1;
        }

        /// <summary>Field values set on the current row are written when the cursor leaves it, as ADO does.</summary>
        private void FlushEdit()
        {
            if (!open) return;
            if (newRow != null) { Update(); return; }
            if (table.GetChanges() != null) Save();
        }

        private void Save()
        {
            if (LockType == LockTypeEnum.adLockReadOnly)
            {
                table.RejectChanges();
                throw new InvalidOperationException("Current Recordset does not support updating. This may be a limitation of the provider, or of the selected locktype.");
            }
            if (adapter != null) adapter.Update(table);
            else if (ActiveConnection == null) table.AcceptChanges();
            else throw new InvalidOperationException("Insufficient key column information for updating or refreshing.");
        }

        private void RequireOpen()
        {
            if (!open) throw new InvalidOperationException("Operation is not allowed when the object is closed.");
        }
    }

    internal static class DataRowCollectionExtensions
    {
        public static IEnumerable<DataRow> Cast(this DataRowCollection rows)
        {
            foreach (DataRow r in rows) yield return r;
        }
    }
}
