// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
namespace DAO
{
    public enum TableDefAttributeEnum { dbAttachExclusive = 65536, dbAttachSavePWD = 131072, dbSystemObject = -2147483646, dbAttachedTable = 1073741824, dbAttachedODBC = 536870912, dbHiddenObject = 1 }
}
