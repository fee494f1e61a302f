// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
namespace DAO
{
    public enum DataTypeEnum
    {
        dbBoolean = 1, dbByte = 2, dbInteger = 3, dbLong = 4, dbCurrency = 5, dbSingle = 6, dbDouble = 7, dbDate = 8,
        dbBinary = 9, dbText = 10, dbLongBinary = 11, dbMemo = 12, dbGUID = 15, dbBigInt = 16, dbVarBinary = 17,
        dbChar = 18, dbNumeric = 19, dbDecimal = 20, dbFloat = 21, dbTime = 22, dbTimeStamp = 23
    }
}
