/*
 * Declares managed views of DAO COM objects: three enums of DAO constant values, and [ComImport]
 * interfaces for a database, its recordsets and its collections of fields, indexes, properties,
 * query definitions and relations. No member runs managed code; each method and accessor is
 * MethodImplOptions.InternalCall and goes to the COM object, with the marshaling attributes
 * passing strings as BSTRs and object parameters as VARIANTs. A Database opens Recordset objects
 * through OpenRecordset, and a Recordset exposes its Fields collection, whose indexer returns
 * Field objects, so data flows from database to recordset to fields. The Guid on each interface
 * names the COM interface it maps to.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAO
{
    /// <summary>
    /// Field data type codes; values run 1 to 12, then 15 to 23, with no member for 13 or 14, so a
    /// code of 13 casts to an unnamed DataTypeEnum value rather than failing.
    /// </summary>
    public enum DataTypeEnum
    {
        dbBoolean = 1,
        dbByte = 2,
        dbInteger = 3,
        dbLong = 4,
        dbCurrency = 5,
        dbSingle = 6,
        dbDouble = 7,
        dbDate = 8,
        dbBinary = 9,
        dbText = 10,
        dbLongBinary = 11,
        dbMemo = 12,
        dbGUID = 15,
        dbBigInt = 16,
        dbVarBinary = 17,
        dbChar = 18,
        dbNumeric = 19,
        dbDecimal = 20,
        dbFloat = 21,
        dbTime = 22,
        dbTimeStamp = 23
    }

    /// <summary>
    /// Recordset kinds, each a distinct power of two (1, 2, 4, 8, 16); Database.OpenRecordset takes
    /// its Type as an object, so a value is boxed when passed, e.g. dbOpenSnapshot goes as 4.
    /// </summary>
    public enum RecordsetTypeEnum
    {
        dbOpenTable = 1,
        dbOpenDynaset = 2,
        dbOpenSnapshot = 4,
        dbOpenForwardOnly = 8,
        dbOpenDynamic = 16
    }

    /// <summary>
    /// Table definition attribute bits. Each member but dbSystemObject is one bit: 0x10000,
    /// 0x20000, 0x40000000, 0x20000000 and 0x1. dbSystemObject, -2147483646, is 0x80000002 in 32
    /// bits, the sign bit plus the 2 bit, so (attrs &amp; (int)dbSystemObject) != 0 is true when
    /// either bit is set; only comparing the masked result with the full value checks both.
    /// </summary>
    public enum TableDefAttributeEnum
    {
        dbAttachExclusive = 65536,
        dbAttachSavePWD = 131072,
        dbSystemObject = -2147483646,
        dbAttachedTable = 1073741824,
        dbAttachedODBC = 536870912,
        dbHiddenObject = 1
    }

    /// <summary>
    /// The database object; DefaultMember makes TableDefs its default member, matching DispId(0) on
    /// TableDefs. It builds relations, table definitions and query definitions through its Create
    /// methods, runs a query string through Execute, and opens a Recordset for a given Name through
    /// OpenRecordset.
    /// </summary>
    [ComImport]
    [DefaultMember("TableDefs")]
    [Guid("00000071-0000-0010-8000-00AA006D2EA4")]
    public interface Database : _DAO
    {
        [DispId(0)]
        TableDefs TableDefs
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809354)]
        QueryDefs QueryDefs
        {
            [DispId(1610809354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809355)]
        Relations Relations
        {
            [DispId(1610809355)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        /// <summary>
        /// Options is [Optional], so a caller may omit it and C# passes Type.Missing in its place;
        /// the query string goes across as a BSTR.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Execute([In] [MarshalAs(UnmanagedType.BStr)] string Query, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Options);

        /// <summary>
        /// Every argument is optional; the returned Relation can be added to the database with
        /// Relations.Append, which takes an object as IDispatch.
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Relation CreateRelation([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Name, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Table, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ForeignTable, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Attributes);

        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TableDef CreateTableDef([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Name, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Attributes, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object SourceTableName, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Connect);

        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        QueryDef CreateQueryDef([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Name, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object SQLText);

        /// <summary>
        /// Type, Options and LockEdit are optional VARIANTs; Type takes a RecordsetTypeEnum value,
        /// e.g. dbOpenDynaset boxes as 2.
        /// </summary>
        [DispId(1610809383)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recordset OpenRecordset([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Type, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Options, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object LockEdit);
    }

    /// <summary>
    /// The field collection a Recordset returns from its Fields property; Count is a short, so it
    /// reports at most 32767.
    /// </summary>
    [ComImport]
    [Guid("00000053-0000-0010-8000-00AA006D2EA4")]
    public interface Fields : _DynaCollection
    {
        [DispId(1610743808)]
        short Count
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard COM id for a new enumerator; the custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator, and since GetEnumerator is declared here, a
        /// foreach over Fields compiles by pattern and walks the fields.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In] [MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// DispId 0 makes this indexer the dispatch default; the key goes across as a VARIANT and a
        /// Field comes back.
        /// </summary>
        [DispId(0)]
        Field this[[In] [MarshalAs(UnmanagedType.Struct)] object Item]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Index collection with the same Count, Append, Delete and indexer shape as Fields, but no
    /// enumerator declared.
    /// </summary>
    [ComImport]
    [Guid("0000005B-0000-0010-8000-00AA006D2EA4")]
    public interface Indexes : _DynaCollection
    {
        [DispId(1610743808)]
        short Count
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In] [MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0)]
        Index this[[In] [MarshalAs(UnmanagedType.Struct)] object Item]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [DefaultMember("Item")]
    [Guid("00000029-0000-0010-8000-00AA006D2EA4")]
    public interface Properties : _DynaCollection
    {
        /// <summary>
        /// Same enumerator marshaling as Fields.GetEnumerator, so a foreach over Properties yields
        /// its items one by one.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// A named value; Value is DispId 0 and the DefaultMember, and both Value, as a VARIANT, and
    /// Name, as a BSTR, can be read and written.
    /// </summary>
    [ComImport]
    [DefaultMember("Value")]
    [Guid("00000027-0000-0010-8000-00AA006D2EA4")]
    public interface Property : _DAO
    {
        [DispId(0)]
        object Value
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;

            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }

        [DispId(1610809346)]
        string Name
        {
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Query definition collection; it declares no Append, and Delete removes an entry by its BSTR
    /// name.
    /// </summary>
    [ComImport]
    [Guid("0000007B-0000-0010-8000-00AA006D2EA4")]
    public interface QueryDefs : _DynaCollection
    {
        [DispId(1610743808)]
        short Count
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0)]
        QueryDef this[[In] [MarshalAs(UnmanagedType.Struct)] object Item]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Cursor over rows: BOF and EOF report a position before the first or after the last row, so a
    /// reading loop calls MoveNext until EOF is true.
    /// </summary>
    [ComImport]
    [DefaultMember("Fields")]
    [Guid("00000031-0000-0010-8000-00AA006D2EA4")]
    public interface Recordset : _DAO
    {
        [DispId(101)]
        bool BOF
        {
            [DispId(101)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(105)]
        bool EOF
        {
            [DispId(105)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(116)]
        int RecordCount
        {
            [DispId(116)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0)]
        Fields Fields
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Starts a new record; its values are written only when Update is called.
        /// </summary>
        [DispId(132)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddNew();

        [DispId(133)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        [DispId(135)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// Starts changing the current record; the change is written only when Update is called.
        /// </summary>
        [DispId(136)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Edit();

        [DispId(141)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveFirst();

        [DispId(143)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveNext();

        /// <summary>
        /// The defaults UpdateType 1 and Force false are compiled into each call that omits them,
        /// so a caller sees a changed default here only after it is rebuilt.
        /// </summary>
        [DispId(168)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In] int UpdateType = 1, [In] bool Force = false);

        /// <summary>
        /// Options defaults to 0, compiled into each call that omits it.
        /// </summary>
        [DispId(169)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveLast([In] int Options = 0);
    }

    /// <summary>
    /// Relation collection of a database, reached through Database.Relations; Append takes an
    /// object as IDispatch, such as one made by CreateRelation.
    /// </summary>
    [ComImport]
    [Guid("0000008B-0000-0010-8000-00AA006D2EA4")]
    public interface Relations : _DynaCollection
    {
        [DispId(1610743808)]
        short Count
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In] [MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0)]
        Relation this[[In] [MarshalAs(UnmanagedType.Struct)] object Item]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
