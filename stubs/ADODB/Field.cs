// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
using System;
using System.Data;

namespace ADODB
{
    public class Field
    {
        private readonly _Recordset recordset;
        private readonly DataColumn column;

        internal Field(_Recordset recordset, DataColumn column)
        {
            this.recordset = recordset;
            this.column = column;
        }

        public string Name { get { return column.ColumnName; } }

        public object Value
        {
            get { return recordset.CurrentRow[column]; }
            set { recordset.CurrentRow[column] = value ?? DBNull.Value; }
        }

        public object OriginalValue
        {
            get
            {
                DataRow row = recordset.CurrentRow;
                return row.HasVersion(DataRowVersion.Original) ? row[column, DataRowVersion.Original] : DBNull.Value;
            }
        }

        /// <summary>
        /// A column with no length limit gives 0, and that covers every non-string type. ADO
        /// reports the storage size here instead, for example 4 for an adInteger field.
        /// </summary>
        public int DefinedSize { get { return column.MaxLength > 0 ? column.MaxLength : 0; } }

        public int ActualSize
        {
            get
            {
                object v = Value;
                return v == DBNull.Value ? 0 : Convert.ToString(v).Length;
            }
        }

        public DataTypeEnum Type { get { return AdoType(column.DataType); } }

        public Properties Properties
        {
            get
            {
                // Only these two entries exist, so any other property name throws. BASECOLUMNNAME
                // gives the result column's name even for an alias, where ADO gives the base
                // table's column.
                var p = new Properties();
                p.Add("IsAutoIncrement", column.AutoIncrement);
                p.Add("BASECOLUMNNAME", column.ColumnName);
                return p;
            }
        }

        internal static DataTypeEnum AdoType(Type t)
        {
            if (t == typeof(string)) return DataTypeEnum.adVarWChar;
            if (t == typeof(int)) return DataTypeEnum.adInteger;
            if (t == typeof(short)) return DataTypeEnum.adSmallInt;
            if (t == typeof(byte)) return DataTypeEnum.adUnsignedTinyInt;
            if (t == typeof(long)) return DataTypeEnum.adBigInt;
            if (t == typeof(bool)) return DataTypeEnum.adBoolean;
            if (t == typeof(double)) return DataTypeEnum.adDouble;
            if (t == typeof(float)) return DataTypeEnum.adSingle;
            if (t == typeof(decimal)) return DataTypeEnum.adNumeric;
            if (t == typeof(DateTime)) return DataTypeEnum.adDBTimeStamp;
            if (t == typeof(Guid)) return DataTypeEnum.adGUID;
            if (t == typeof(byte[])) return DataTypeEnum.adVarBinary;
            return DataTypeEnum.adVariant;
        }

        internal static Type ClrType(DataTypeEnum t)
        {
            switch (t)
            {
                case DataTypeEnum.adInteger: return typeof(int);
                case DataTypeEnum.adSmallInt: return typeof(short);
                case DataTypeEnum.adTinyInt: case DataTypeEnum.adUnsignedTinyInt: return typeof(byte);
                case DataTypeEnum.adBigInt: return typeof(long);
                case DataTypeEnum.adBoolean: return typeof(bool);
                case DataTypeEnum.adDouble: return typeof(double);
                case DataTypeEnum.adSingle: return typeof(float);
                case DataTypeEnum.adCurrency: case DataTypeEnum.adDecimal: case DataTypeEnum.adNumeric: return typeof(decimal);
                case DataTypeEnum.adDate: case DataTypeEnum.adDBDate: case DataTypeEnum.adDBTime: case DataTypeEnum.adDBTimeStamp: return typeof(DateTime);
                case DataTypeEnum.adGUID: return typeof(Guid);
                case DataTypeEnum.adBinary: case DataTypeEnum.adVarBinary: case DataTypeEnum.adLongVarBinary: return typeof(byte[]);
                case DataTypeEnum.adVariant: return typeof(object);
                default: return typeof(string);
            }
        }
    }
}
